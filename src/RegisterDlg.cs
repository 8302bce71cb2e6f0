/*
 * A fixed-size dialog that checks License.IsValid once, when it is built, and shows the result;
 * the text is not refreshed while the dialog stays open.
 */
using System;
using System.Windows.Forms;

namespace LiveMixApplication
{
    /// <summary>
    /// Shows whether a valid license is loaded.
    /// </summary>
    public class RegisterDlg : Form
    {
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Button btnOK;

        public RegisterDlg()
        {
            InitializeComponent();
            try
            {
                if (License.IsValid())
                {
                    lblLicense.Text = "A valid license is loaded.";
                }
                else
                {
                    lblLicense.Text = "No valid license is loaded. Use Help, Load License File... to install one.";
                }
            }
            catch (Exception ex)
            {
                // If the check throws, the label stays blank and the dialog still opens.
                Program.WriteAppException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.lblLicense = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicense
            // 
            this.lblLicense.Location = new System.Drawing.Point(12, 12);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(300, 40);
            this.lblLicense.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(237, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // RegisterDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 95);
            this.Controls.Add(this.lblLicense);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register Product";
            this.ResumeLayout(false);
        }
    }
}
