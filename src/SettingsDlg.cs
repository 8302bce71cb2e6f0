/*
 * Binds a property grid straight to the shared Settings.Default object, so edits change the live
 * settings immediately. FormClosing then either saves them or reloads the stored values over them,
 * which undoes the edits for any code that reads the settings afterwards.
 */
using System;
using System.Windows.Forms;

namespace LiveMixApplication
{
    /// <summary>
    /// Edits the user settings. OK saves them; Cancel or closing the window reloads the saved ones.
    /// </summary>
    public class SettingsDlg : Form
    {
        private System.Windows.Forms.PropertyGrid grdSettings;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public SettingsDlg()
        {
            InitializeComponent();
            grdSettings.SelectedObject = LiveMixApplication.Properties.Settings.Default;
        }

        private void SettingsDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Only the OK button gives OK. Cancel, Escape (bound to Cancel) and the close box
                // all reach Reload.
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    LiveMixApplication.Properties.Settings.Default.Save();
                }
                else
                {
                    LiveMixApplication.Properties.Settings.Default.Reload();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.grdSettings = new System.Windows.Forms.PropertyGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // grdSettings
            // 
            this.grdSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSettings.Location = new System.Drawing.Point(12, 12);
            this.grdSettings.Name = "grdSettings";
            this.grdSettings.Size = new System.Drawing.Size(400, 400);
            this.grdSettings.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 455);
            this.Controls.Add(this.grdSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "SettingsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsDlg_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
