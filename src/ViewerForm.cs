/*
 * A Windows Forms window that hosts the WPF MediaViewerCtrl through an ElementHost and tracks
 * which slide is showing and which comes next. Begin picks the first slide of the first non-empty
 * group as NextSlide. After each transition, AdvanceAfterTransition moves NextSlide into
 * CurrentSlide and asks GetNextSlide for a successor, which stays in the group, restarts a looping
 * group or moves on to later groups. Both slide properties forward the value to MediaViewer and
 * raise changing and changed events. The window keeps the BaseSize ratio while the user drags a
 * border, widens the host past the client area, and stores its bounds in the application settings
 * when closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LiveMixApplication.Properties;
using System.Runtime.InteropServices;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    public class ViewerForm : Form
    {
        /// <summary>
        /// SetWindowSize replaces the 800 by 600 base from settings. It must run after
        /// InitializeComponent because it measures the border as the difference between Size and
        /// ClientSize.
        /// </summary>
        public ViewerForm()
        {
            BaseSize = new Size(800, 600);
            try
            {
                InitializeComponent();
                SetWindowSize();
                PerformLayout();
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        /// <summary>
        /// Client area size in pixels whose width-to-height ratio WndProc keeps during resizing.
        /// </summary>
        public Size BaseSize;
        /// <summary>
        /// These backing fields should be changed through the properties, so that MediaViewer and
        /// the events stay in step.
        /// </summary>
        protected MediaSlide _CurrentSlide;
        protected MediaSlide _NextSlide;

        /// <summary>
        /// Sequential layout lets Marshal copy this to and from the native rectangle carried by the
        /// WM_SIZING message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;                             // x position of upper-left corner
            public int Top;                              // y position of upper-left corner
            public int Right;                            // x position of lower-right corner
            public int Bottom;                           // y position of lower-right corner
        }

        /// <summary>
        /// Win32 message sent while a border is dragged; the WMSZ values below are the edge codes
        /// it carries in WParam.
        /// </summary>
        private const int WM_SIZING = 532;
        private const int WMSZ_LEFT = 1;
        private const int WMSZ_RIGHT = 2;
        private const int WMSZ_TOP = 3;
        private const int WMSZ_TOPLEFT = 4;
        private const int WMSZ_TOPRIGHT = 5;
        private const int WMSZ_BOTTOM = 6;
        private const int WMSZ_BOTTOMLEFT = 7;
        private const int WMSZ_BOTTOMRIGHT = 8;

        /// <summary>
        /// Win32 call that stops drawing in the given window until it is called again with
        /// IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWndLock);

        private void ViewerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Puts the host on top of the form's other controls and tells the viewer control
                // which host it lives in.
                MediaViewerHost.BringToFront();
                MediaViewer.HostElement = MediaViewerHost;
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        /// <summary>
        /// Returns true when a slide was found; only NextSlide is set, and CurrentSlide is left as
        /// it was. False means that no group has slides or that an error was logged.
        /// </summary>
        public bool Begin()
        {
            try
            {
                foreach (SlideGroup Group in SlideGroupList.AllSlideGroups)
                {
                    if (Group.Count > 0)
                    {
                        Program.WriteAppLog(LogLevelNumber.Minor, "Viewer begining");
                        NextSlide = Group[0];
                        return true;
                    }
                }
                Program.WriteAppLog(LogLevelNumber.Minor, "Viewer found nothing to play, giving up");
                NextSlide = null;
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
            return false;
        }

        /// <summary>
        /// Returns null when OriginalSlide is null or an error occurs (both are caught and logged),
        /// or when a non-looping group is finished and no later group has slides. On the last slide
        /// of a non-looping group followed by an empty group and then a group of three, it returns
        /// the first of the three.
        /// </summary>
        public MediaSlide GetNextSlide(MediaSlide OriginalSlide)
        {
            try
            {
                MediaSlide TheSlide = OriginalSlide.SlideGroup.GetNextSlide(OriginalSlide);
                if (TheSlide == null)
                {
                    if (OriginalSlide.SlideGroup.Loop)
                    {
                        TheSlide = OriginalSlide.SlideGroup[0];
                    }
                    else
                    {
                        // Empty groups are skipped by walking on until a group with slides, or
                        // null, is reached.
                        SlideGroup ChosenGroup = SlideGroupList.AllSlideGroups.GetNextSlideGroup(OriginalSlide.SlideGroup);
                        while (ChosenGroup != null)
                        {
                            if (ChosenGroup.Count > 0)
                            {
                                TheSlide = ChosenGroup[0];
                                break;
                            }
                            ChosenGroup = SlideGroupList.AllSlideGroups.GetNextSlideGroup(ChosenGroup);
                        }
                    }
                }
                return TheSlide;
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
            return null;
        }


        /// <summary>
        /// Sets next slide to current, and advances next slide, moving on to following groups
        /// </summary>
        /// <returns>Always false</returns>
        public bool AdvanceAfterTransition()
        {
            try
            {
                // With no next slide nothing changes, so the last slide stays current.
                if (NextSlide != null)
                {
                    Program.WriteAppLog(LogLevelNumber.Minor, "Advancing after transition");
                    // CurrentSlide is assigned first and the successor is then computed from it,
                    // so CurrentSlide's events fire before NextSlide's.
                    CurrentSlide = NextSlide;
                    NextSlide = GetNextSlide(CurrentSlide);
                }
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
            return false;
        }


        public MediaSlide CurrentSlide
        {
            get
            {
                return _CurrentSlide;
            }
            set
            {
                try
                {
                    // The changing event gets the outgoing slide as sender and the changed event
                    // gets the incoming one. If a handler throws, the later steps are skipped and
                    // the error is only logged.
                    if (CurrentSlideChanging != null)
                        CurrentSlideChanging(_CurrentSlide, new EventArgs());
                    _CurrentSlide = value;
                    // MediaViewer receives the slide before the changed event fires, so handlers
                    // see the viewer's property already set.
                    MediaViewer.CurrentSlide = value;
                    if (CurrentSlideChanged != null)
                        CurrentSlideChanged(value, new EventArgs());
                }
                catch (Exception exc)
                {
                    Program.WriteAppException(exc);
                }
            }
        }

        public event EventHandler CurrentSlideChanging;
        public event EventHandler CurrentSlideChanged;

        public MediaSlide NextSlide
        {
            get
            {
                return _NextSlide;
            }
            set
            {
                try
                {
                    if (NextSlideChanging != null)
                        NextSlideChanging(_NextSlide, new EventArgs());
                    _NextSlide = value;
                    // Same order as CurrentSlide: old slide to the changing event, then field,
                    // viewer and changed event, then a log entry.
                    MediaViewer.NextSlide = value;
                    if (NextSlideChanged != null)
                        NextSlideChanged(value, new EventArgs());
                    Program.WriteAppLog(LogLevelNumber.Minor, "Next slide changed");
                }
                catch (Exception exc)
                {
                    Program.WriteAppException(exc);
                }
            }
        }

        public event EventHandler NextSlideChanged;
        public event EventHandler NextSlideChanging;

        #region Handle resizing
        protected override void WndProc(ref Message m)
        {
            // Runs while the user drags a border. The proposed rectangle is changed in place so
            // the client area keeps the BaseSize ratio. The border and caption sizes are taken off
            // the proposed size and added back as Height - ClientSize.Height.
            if (m.Msg == WM_SIZING)
            {
                RECT rect = (RECT)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(RECT));
                int edge = m.WParam.ToInt32();
                switch (edge)
                {
                    case WMSZ_LEFT:
                    case WMSZ_RIGHT:
                        // Take BaseSize 800 by 600, with borders making Width - ClientSize.Width
                        // 16 and Height - ClientSize.Height 39. Dragging the right edge to an
                        // outer width of 816 gives a client width of 800, so Bottom becomes Top +
                        // 600 * 800 / 800 + 39 = Top + 639. Integer division truncates, so the
                        // ratio can be off by a pixel.
                        rect.Bottom = rect.Top + BaseSize.Height * (rect.Right - rect.Left - (Width - ClientSize.Width)) / BaseSize.Width + (Height - ClientSize.Height);
                        break;
                    case WMSZ_TOP:
                    case WMSZ_BOTTOM:
                    // Dragging from the top-right corner keeps the bottom-left corner fixed.
                    case WMSZ_TOPRIGHT:
                        // Top and bottom drags derive the width from the new height and move the
                        // right edge.
                        rect.Right = rect.Left + BaseSize.Width * (rect.Bottom - rect.Top - (Height - ClientSize.Height)) / BaseSize.Height + (Width - ClientSize.Width);
                        break;
                    // Bottom corners take the width as the lead and move the bottom edge, as the
                    // side edges do.
                    case WMSZ_BOTTOMRIGHT:
                    case WMSZ_BOTTOMLEFT:
                        rect.Bottom = rect.Top + BaseSize.Height * (rect.Right - rect.Left - (Width - ClientSize.Width)) / BaseSize.Width + (Height - ClientSize.Height);
                        break;
                    case WMSZ_TOPLEFT:
                        // Top-left keeps the right edge fixed and moves the left edge to give the
                        // width that the new height calls for.
                        rect.Left = rect.Right - (BaseSize.Width * (rect.Bottom - rect.Top - (Height - ClientSize.Height)) / BaseSize.Height + (Width - ClientSize.Width));
                        break;
                }
                // Writing the rectangle back through LParam is how the change reaches Windows
                // before the default handling runs.
                System.Runtime.InteropServices.Marshal.StructureToPtr(rect, m.LParam, true);
            }
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Sets the outer size so the client area equals the saved ScreenPixelSize, adding the
        /// current border and caption sizes.
        /// </summary>
        public void SetWindowSize()
        {
            BaseSize = LiveMixApplication.Properties.Settings.Default.ScreenPixelSize;
            Size = new Size(BaseSize.Width + Width - ClientSize.Width, BaseSize.Height + Height - ClientSize.Height);
        }

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Integration.ElementHost MediaViewerHost;
        public MediaViewerCtrl MediaViewer;

        /// <summary>
        /// Lays out for the current slide, or for the next one before any slide has become current.
        /// </summary>
        private void ViewerForm_Resize(object sender, EventArgs e)
        {
            try
            {
                if (CurrentSlide != null)
                {
                    AdjustLayoutForSlide(CurrentSlide);
                }
                else
                {
                    AdjustLayoutForSlide(NextSlide);
                }
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        public void AdjustLayoutForSlide(MediaSlide slide)
        {
            try
            {
                // Drawing is frozen while the host is moved and widened; the form and its children
                // are then repainted once.
                LockWindowUpdate(this.Handle);
                MediaViewerHost.Bounds = ClientRectangle;
                // The host is extended 1600 pixels past each side of the client area; with an
                // 800-pixel client it spans x from -1600 to 2400.
                MediaViewerHost.Left = MediaViewerHost.Left - 1600;
                MediaViewerHost.Width = MediaViewerHost.Width + 3200;
                LockWindowUpdate(IntPtr.Zero);
                Invalidate(true);
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        private void ViewerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A close by the user only hides the viewer through the main window; other close
                // reasons let the form close. The position is saved in both cases.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    MainWindow.TheMainWindow.ViewerVisible = false;
                }
                SavePosition();
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        public void SavePosition()
        {
            try
            {
                // When maximized, only the flag is stored, so the last normal location and size
                // stay in settings for restoring.
                if (WindowState == FormWindowState.Maximized)
                {
                    LiveMixApplication.Properties.Settings.Default.ViewerMaximized = true;
                }
                else
                {
                    LiveMixApplication.Properties.Settings.Default.ViewerLocation = Location;
                    LiveMixApplication.Properties.Settings.Default.ViewerSize = Size;
                    LiveMixApplication.Properties.Settings.Default.ViewerMaximized = false;
                }
                // The settings are persisted each time this runs, including from every close
                // attempt.
                LiveMixApplication.Properties.Settings.Default.Save();
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        private void ViewerForm_Activated(object sender, EventArgs e)
        {
            try
            {
                // A borderless viewer hands activation straight back to the main window whenever
                // it is activated.
                if (FormBorderStyle == FormBorderStyle.None && MainWindow.TheMainWindow != null)
                    MainWindow.TheMainWindow.Activate();
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the host and viewer control and hooks the form's events; the host's location and
        /// size set here are replaced whenever AdjustLayoutForSlide runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewerForm));
            this.MediaViewerHost = new System.Windows.Forms.Integration.ElementHost();

            MediaViewer = new MediaViewerCtrl();

            this.SuspendLayout();
            this.MediaViewerHost.Location = new System.Drawing.Point(36, 29);
            this.MediaViewerHost.Name = "MediaViewerHost";
            this.MediaViewerHost.Size = new System.Drawing.Size(178, 199);
            this.MediaViewerHost.TabIndex = 1;
            this.MediaViewerHost.Text = "MediaViewerHost";
            this.MediaViewerHost.Child = MediaViewer;
            Controls.Add(this.MediaViewerHost);
            //
            // ViewerForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(316, 309);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewerForm";
            this.ShowInTaskbar = false;
            this.Text = "Viewer";

            this.Activated += new System.EventHandler(ViewerForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ViewerForm_FormClosing);
            this.Load += new System.EventHandler(ViewerForm_Load);
            this.Resize += new System.EventHandler(ViewerForm_Resize);
            this.ResumeLayout(false);

        }
    }
}
