using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.Util
{
    /// <summary>
    /// A borderless form that shows a hosted control as a context menu
    /// near a parent control.
    /// </summary>
    public class ContextMenuForm : Form
    {
        #region Constructor
        public ContextMenuForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public
        /// <summary>
        /// Shows the context menu near the given parent control.
        /// </summary>
        /// <param name="parent">Control to anchor the context menu.</param>
        /// <param name="startLocation">Top left coordinate, relative to the parent, at which the context menu will appear.
        /// </param>
        /// <param name="width">The width of the context menu.</param>
        public void Show(Control parent, Point startLocation, int width)
        {
            this.parent = parent;
            // Form.Location is in screen coordinates, so the parent-relative start point is
            // converted first; StartPosition is Manual so Show keeps this location.
            this.Location = parent.PointToScreen(startLocation);
            // Only the width is set here; the height stays at the current client height, 266
            // unless changed.
            Width = width;
            Show();
        }

        ///
        /// Sets the form to contain a control.
        ///
        /// <param name="control">The control to set as the form's child</param>
        public void SetContainingControl(Control control)
        {
            // Only one control is hosted at a time; Clear removes the previous one without
            // disposing it.
            contextMenu.Controls.Clear();
            //Make it so that the control will resize with the form
            control.Dock = DockStyle.Fill;
            contextMenu.Controls.Add(control);
        }

        /// <summary>
        /// Hides the context menu.
        /// </summary>
        public new void Hide()
        {
            base.Hide();
        }
        #endregion

        #region Private
        /// <summary>
        /// Hide the context if it is not locked (usually because of calling an action dialog).
        /// </summary>
        private void ContextMenu_Deactivate(object sender, EventArgs e)
        {
            // Deactivate fires when another window takes focus, such as a click elsewhere; setting
            // Locked keeps the menu open while a dialog opened from it is active.
            if (!Locked) this.Hide();
        }

        /// <summary>
        /// Hide the context if it is not locked (usually because of calling an action dialog).
        /// </summary>
        private void ContextMenu_Leave(object sender, EventArgs e)
        {
            if (!Locked) this.Hide();
        }

        ///
        /// Dispose the components before closing the dialog.
        ///
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and initializes the visual controls and components contained in the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextMenuForm));
            this.contextMenu = new Panel();
            this.SuspendLayout();
            //
            // contextMenu
            //
            this.contextMenu.BackColor = System.Drawing.Color.White;
            this.contextMenu.BorderStyle = BorderStyle.FixedSingle;
            this.contextMenu.Dock = DockStyle.Fill;
            this.contextMenu.Location = new System.Drawing.Point(0, 0);
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(292, 266);
            this.contextMenu.TabIndex = 0;
            //
            // ContextMenu
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Controls.Add(this.contextMenu);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ContextMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Self-Sticky Context Menu";
            this.Deactivate += new EventHandler(ContextMenu_Deactivate);
            this.Leave += new EventHandler(ContextMenu_Leave);
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private Panel contextMenu;
        private bool locked = false;

        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        private Control parent;
        #endregion
    }
}
