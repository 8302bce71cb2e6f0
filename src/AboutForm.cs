/*
 * Shows an about dialog whose text, fonts and images are all set up in InitializeComponent, with
 * the strings supplied by z4uVJvroN3. On load the form centres itself over
 * MainWindow.TheMainWindow. The two link labels each start a process. closeTimer closes the form
 * after one tick. The Assembly* properties read attributes of the executing assembly through
 * reflection. Every event handler passes any exception to Program.WriteAppException instead of
 * letting it escape.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using static MWoqVp5tBQNuMfx1XX.LlMA8TK5AfTX6A9pRd;

namespace LiveMixApplication
{
	internal class AboutForm : Form
	{
		private IContainer components;
		private PictureBox logoPictureBox;
		private Label productNameLabel;
		private Label versionLabel;
		private Label copyrightLabel;
		private LinkLabel websiteLinkLabel;
		private Label headlineLabel;
		private Label captionLabel;
		public Button okButton;
		/// <summary>
		/// Public so callers can start it: InitializeComponent sets a 3000 ms interval but never
		/// enables it, so the form only closes by itself if a caller sets Enabled.
		/// </summary>
		public System.Windows.Forms.Timer closeTimer;
		private Label messageLabel;
		private LinkLabel tempFileLinkLabel;

		public AboutForm()
		{
			InitializeComponent();
		}

		public string AssemblyTitle
		{
			get
			{
				object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (customAttributes.Length > 0)
				{
					AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
					if (assemblyTitleAttribute.Title != "")
					{
						return assemblyTitleAttribute.Title;
					}
				}
				// Reached when there is no AssemblyTitleAttribute or its Title is empty, so an
				// assembly at .../App.exe yields "App".
				return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyVersion
		{
			get
			{
				return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription
		{
			get
			{
				object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyProductAttribute)customAttributes[0]).Product;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
			}
		}

		public string AssemblyCompany
		{
			get
			{
				object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
			}
		}

		private void websiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(z4uVJvroN3(666));
			}
			catch (Exception ex)
			{
				Program.WriteAppException(ex);
			}
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			// Disabling first makes the tick fire once even if Close is cancelled.
			closeTimer.Enabled = false;
			Close();
		}

		private void AboutForm_Load(object sender, EventArgs e)
		{
			try
			{
				// Replaces CenterParent positioning with integer centring, e.g. main Left 100,
				// Width 800, form Width 500 gives 100 + 150 = 250.
				Left = LiveMixApplication.MainWindow.TheMainWindow.Left + (LiveMixApplication.MainWindow.TheMainWindow.Width - Width) / 2;
				Top = LiveMixApplication.MainWindow.TheMainWindow.Top + (LiveMixApplication.MainWindow.TheMainWindow.Height - Height) / 2;
			}
			catch (Exception ex)
			{
				Program.WriteAppException(ex);
			}
		}

		private void tempFileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The process target is a name from z4uVJvroN3(734) placed in the user's temp
				// directory.
				System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.GetTempPath(), z4uVJvroN3(734)));
			}
			catch (Exception ex)
			{
				Program.WriteAppException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns closeTimer, so disposing it stops the timer with the form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// okButton has DialogResult Cancel and is the AcceptButton, and ControlBox is off, so
		/// Enter or that button is the usual way to close.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AboutForm));
			okButton = new Button();
			logoPictureBox = new PictureBox();
			productNameLabel = new Label();
			versionLabel = new Label();
			copyrightLabel = new Label();
			websiteLinkLabel = new LinkLabel();
			headlineLabel = new Label();
			captionLabel = new Label();
			closeTimer = new System.Windows.Forms.Timer(components);
			messageLabel = new Label();
			tempFileLinkLabel = new LinkLabel();
			((ISupportInitialize)logoPictureBox).BeginInit();
			SuspendLayout();
			okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			okButton.DialogResult = DialogResult.Cancel;
			okButton.Location = new System.Drawing.Point(394, 195);
			okButton.Name = z4uVJvroN3(782);
			okButton.Size = new System.Drawing.Size(75, 23);
			okButton.TabIndex = 24;
			okButton.Text = z4uVJvroN3(796);
			logoPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(z4uVJvroN3(806));
			logoPictureBox.Location = new System.Drawing.Point(12, 12);
			logoPictureBox.Name = z4uVJvroN3(850);
			logoPictureBox.Size = new System.Drawing.Size(131, 131);
			logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			logoPictureBox.TabIndex = 27;
			logoPictureBox.TabStop = false;
			productNameLabel.AutoSize = true;
			productNameLabel.Font = new System.Drawing.Font(z4uVJvroN3(882), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			productNameLabel.Location = new System.Drawing.Point(152, 9);
			productNameLabel.Margin = new Padding(6, 0, 3, 0);
			productNameLabel.Name = z4uVJvroN3(896);
			productNameLabel.Size = new System.Drawing.Size(153, 24);
			productNameLabel.TabIndex = 28;
			productNameLabel.Text = z4uVJvroN3(932);
			versionLabel.AutoSize = true;
			versionLabel.Location = new System.Drawing.Point(152, 35);
			versionLabel.Margin = new Padding(6, 0, 3, 0);
			versionLabel.MaximumSize = new System.Drawing.Size(0, 17);
			versionLabel.Name = z4uVJvroN3(960);
			versionLabel.Size = new System.Drawing.Size(42, 13);
			versionLabel.TabIndex = 26;
			versionLabel.Text = z4uVJvroN3(988);
			copyrightLabel.AutoSize = true;
			copyrightLabel.Location = new System.Drawing.Point(152, 48);
			copyrightLabel.Margin = new Padding(6, 0, 3, 0);
			copyrightLabel.MaximumSize = new System.Drawing.Size(0, 17);
			copyrightLabel.Name = z4uVJvroN3(1006);
			copyrightLabel.Size = new System.Drawing.Size(51, 13);
			copyrightLabel.TabIndex = 29;
			copyrightLabel.Text = z4uVJvroN3(1038);
			websiteLinkLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			websiteLinkLabel.AutoSize = true;
			websiteLinkLabel.Font = new System.Drawing.Font(z4uVJvroN3(1060), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			websiteLinkLabel.Location = new System.Drawing.Point(153, 198);
			websiteLinkLabel.Name = z4uVJvroN3(1104);
			websiteLinkLabel.Size = new System.Drawing.Size(138, 16);
			websiteLinkLabel.TabIndex = 32;
			websiteLinkLabel.TabStop = true;
			websiteLinkLabel.Text = z4uVJvroN3(1124);
			websiteLinkLabel.LinkClicked += websiteLinkLabel_LinkClicked;
			headlineLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			headlineLabel.Font = new System.Drawing.Font(z4uVJvroN3(1162), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			headlineLabel.Location = new System.Drawing.Point(152, 92);
			headlineLabel.Margin = new Padding(6, 0, 3, 0);
			headlineLabel.Name = z4uVJvroN3(1176);
			headlineLabel.Size = new System.Drawing.Size(317, 51);
			headlineLabel.TabIndex = 33;
			headlineLabel.Text = z4uVJvroN3(1208);
			captionLabel.AutoSize = true;
			captionLabel.Location = new System.Drawing.Point(153, 79);
			captionLabel.Name = z4uVJvroN3(1246);
			captionLabel.Size = new System.Drawing.Size(139, 13);
			captionLabel.TabIndex = 34;
			captionLabel.Text = z4uVJvroN3(1282);
			closeTimer.Interval = 3000;
			closeTimer.Tick += closeTimer_Tick;
			messageLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			messageLabel.Location = new System.Drawing.Point(153, 143);
			messageLabel.Name = z4uVJvroN3(1344);
			messageLabel.Size = new System.Drawing.Size(235, 43);
			messageLabel.TabIndex = 35;
			messageLabel.Text = z4uVJvroN3(1368);
			tempFileLinkLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			tempFileLinkLabel.AutoSize = true;
			tempFileLinkLabel.Font = new System.Drawing.Font(z4uVJvroN3(1494), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tempFileLinkLabel.Location = new System.Drawing.Point(9, 200);
			tempFileLinkLabel.Name = z4uVJvroN3(1538);
			tempFileLinkLabel.Size = new System.Drawing.Size(30, 13);
			tempFileLinkLabel.TabIndex = 36;
			tempFileLinkLabel.TabStop = true;
			tempFileLinkLabel.Text = z4uVJvroN3(1558);
			tempFileLinkLabel.LinkClicked += tempFileLinkLabel_LinkClicked;
			AcceptButton = okButton;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(481, 230);
			ControlBox = false;
			Controls.Add(tempFileLinkLabel);
			Controls.Add(messageLabel);
			Controls.Add(captionLabel);
			Controls.Add(headlineLabel);
			Controls.Add(websiteLinkLabel);
			Controls.Add(logoPictureBox);
			Controls.Add(productNameLabel);
			Controls.Add(versionLabel);
			Controls.Add(copyrightLabel);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject(z4uVJvroN3(1570));
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = z4uVJvroN3(1594);
			base.Padding = new Padding(9);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = z4uVJvroN3(1614);
			base.Load += AboutForm_Load;
			((ISupportInitialize)logoPictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
