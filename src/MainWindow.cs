/*
 * Runs the operator window of a slide playback program: it opens, saves and closes scripts, keeps
 * a recent-file list in user settings, and drives a separate viewer form through take, transition,
 * auto-advance, background scrubbing and blackout controls. A take picks a transition for
 * Viewer.NextSlide and moves trkTransition from 0 to 100 on a 20 ms timer. At 100 it ends the
 * transition, lets the viewer advance, and starts the auto-advance countdown, whose expiry
 * triggers the next take. The static Viewer and History objects are shared state: viewer slide
 * events refresh the previews and playback controls, and History status events recolor the undo,
 * redo and save buttons. Edits made here are serialized before and after the change and passed to
 * History. Most handlers catch and log exceptions so a failing step leaves the window running.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LiveMixApplication
{
    /// <summary>
    /// The operator's main form. It exposes itself, the viewer and the undo history through static
    /// fields so other forms can reach them, and it owns all playback timers and the state they
    /// share.
    /// </summary>
    public class MainWindow : Form
    {
        /// <summary>
        /// Black bitmap at the configured screen pixel size, created once in the constructor. It is
        /// shared by every blank preview, so RefreshNextSlidePreview checks for it and does not
        /// dispose it when a rendered thumbnail replaces it.
        /// </summary>
        public static Bitmap BlankPreviewImage = null;

        /// <summary>
        /// Win32 mouse-wheel message code; WndProc watches for it to forward wheel input to the
        /// script list.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x020A;

        // Set class internals
        private string currentFile = "";

        // Set references to the required singleton forms
        public static MainWindow TheMainWindow;
        /// <summary>
        /// Created in the static constructor, so it exists before any MainWindow instance
        /// subscribes to its slide events.
        /// </summary>
        public static ViewerForm Viewer;
        /// <summary>
        /// Shared undo/redo store; edits in this form pass it before/after XML snapshots, and its
        /// StatusChanged event recolors the toolbar.
        /// </summary>
        public static History History;

        /// <summary>
        /// Transition being animated by the current take. It is set in Take and is null until the
        /// first take, which makes the slider and transition timer handlers return early.
        /// </summary>
        private Transition currentTransition;
        /// <summary>
        /// Backing field for ViewerMaximized; it is written last in the setter, only after the
        /// viewer has been moved and restyled.
        /// </summary>
        protected bool _ViewerMaximized;
        /// <summary>
        /// Key code of the key currently held on btnTake. Auto-repeat sends repeated KeyDown events
        /// with the same code; they are swallowed until KeyUp clears this, so holding a key
        /// performs one take.
        /// </summary>
        private Keys? lastKeyDown = null;
        /// <summary>
        /// True while the user holds the transition slider. While it is set, reaching 100 does not
        /// complete the transition, so the user can drag back.
        /// </summary>
        private bool transitionSliderDragging;
        /// <summary>
        /// Wall-clock time at which the current slide should auto-advance. DateTime.MinValue means
        /// no running deadline, so StartAutoAdvanceTimer measures from now instead of chaining from
        /// the previous deadline.
        /// </summary>
        private DateTime autoAdvanceDeadline;
        /// <summary>
        /// Milliseconds of the slide whose countdown is running; divided by the timer interval to
        /// size trkAutoAdvance.
        /// </summary>
        private int autoAdvanceDuration;
        /// <summary>
        /// Set while the background time slider is held, so tmrMediaPosition_Tick stops overwriting
        /// the slider value the user is dragging.
        /// </summary>
        private bool isScrubbing;
        /// <summary>
        /// Start of the current 500 ms fade to or from black; null when no fade is running.
        /// </summary>
        private DateTime? blackoutStartTime;
        /// <summary>
        /// Virtual start of the running transition. btnTransitionPlay_Click moves it back by the
        /// elapsed fraction so a resumed animation continues from the slider position.
        /// </summary>
        private DateTime transitionStartTime;
        /// <summary>
        /// Milliseconds left on the auto-advance countdown when it was last paused;
        /// btnAutoAdvancePlay_Click adds this to the current time to form the new deadline.
        /// </summary>
        private int pausedRemainingTime;
        /// <summary>
        /// Start of manual timing. DateTime.MinValue means manual timing is off; otherwise each
        /// take stores the time since this moment as the current slide's auto-advance duration.
        /// </summary>
        private DateTime manualTimingStart;

        /// <summary>
        /// Designer container that owns the timers and context menu, so Dispose releases them with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public ScriptView ScriptView;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripSeparator mnuFileSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuViewOutput;
        private System.Windows.Forms.ToolStripMenuItem mnuViewOutputFullscreen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRecent;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRecentEmpty;
        /// <summary>
        /// Drives the transition animation; InitializeComponent sets a 20 ms interval.
        /// </summary>
        private System.Windows.Forms.Timer tmrTransition;
        /// <summary>
        /// Polls the auto-advance deadline. No interval is set, so it runs at the Windows Forms
        /// default of 100 ms, and that value scales trkAutoAdvance.
        /// </summary>
        private System.Windows.Forms.Timer tmrAutoAdvance;
        private System.Windows.Forms.GroupBox grpNext;
        private System.Windows.Forms.Button btnTransitionType;
        private System.Windows.Forms.TextBox txtTransitionTime;
        private System.Windows.Forms.Label lblTransitionTime;
        /// <summary>
        /// Transition progress in percent, 0 to 100; its value is passed straight to
        /// Transition.SetProgress.
        /// </summary>
        private System.Windows.Forms.TrackBar trkTransition;
        private System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel lblStatus;
        /// <summary>
        /// Hosts the WPF preview control; its size is the reference for all preview layout in
        /// tabPlayback_Layout.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost hostCurrentPreview;
        private PreviewCtrl currentPreviewCtrl;
        private System.Windows.Forms.PictureBox picNextPreview;
        private System.Windows.Forms.Label lblBackgroundCaption;
        private System.Windows.Forms.Label lblGroupTime;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        private System.Windows.Forms.ToolStrip tsEdit;
        private System.Windows.Forms.ToolStripButton tsEditNew;
        private System.Windows.Forms.ToolStripButton tsEditOpen;
        private System.Windows.Forms.ToolStripButton tsEditSave;
        private System.Windows.Forms.ToolStripSeparator tsEditSeparator1;
        private System.Windows.Forms.ToolStripButton tsEditCut;
        private System.Windows.Forms.ToolStripButton tsEditCopy;
        private System.Windows.Forms.ToolStripSeparator tsEditSeparator2;
        private System.Windows.Forms.ToolStripButton tsEditPaste;
        private System.Windows.Forms.ToolStripButton tsEditUndo;
        private System.Windows.Forms.ToolStripButton tsEditRedo;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        /// <summary>
        /// Background video position, one unit per tmrMediaPosition interval, so its maximum is the
        /// video length divided by that interval.
        /// </summary>
        private System.Windows.Forms.TrackBar trkGroupTime;
        private System.Windows.Forms.Button btnBackgroundPlay;
        private System.Windows.Forms.Timer tmrMediaPosition;
        private System.Windows.Forms.Label lblNextBackground;
        public System.Windows.Forms.Panel pnlCurrentPreview;
        public System.Windows.Forms.Panel pnlNextPreview;
        private System.Windows.Forms.GroupBox grpDuration;
        /// <summary>
        /// Countdown bar for auto-advance; its maximum is the slide duration in tmrAutoAdvance
        /// ticks.
        /// </summary>
        private System.Windows.Forms.TrackBar trkAutoAdvance;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.Label lblDuration;
        public System.Windows.Forms.Button btnTake;
        public SlideEditor SlideEditor;
        public System.Windows.Forms.TabControl TabPages;
        public System.Windows.Forms.TabPage tabPlayback;
        public System.Windows.Forms.TabPage tabEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsMainOpen;
        private System.Windows.Forms.ToolStripButton tsMainSave;
        private System.Windows.Forms.ToolStripButton tsMainNew;
        public System.Windows.Forms.ToolStripProgressBar ProgressBar;
        private System.Windows.Forms.ToolStripSeparator tsMainSeparator1;
        private System.Windows.Forms.ToolStripButton tsMainUndo;
        private System.Windows.Forms.ToolStripButton tsMainRedo;
        private System.Windows.Forms.ToolStripMenuItem mnuViewExpanded;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCompact;
        private System.Windows.Forms.ToolStripSeparator mnuViewSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpManual;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpLoadLicense;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpChangelog;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpBuyLicense;
        private System.Windows.Forms.Button btnBackgroundPause;
        private System.Windows.Forms.ToolStripSeparator tsMainSeparator2;
        private System.Windows.Forms.ToolStripButton tsMainBlackout;
        private System.Windows.Forms.Timer tmrBlackout;
        private System.Windows.Forms.Button btnTransitionPause;
        private System.Windows.Forms.Button btnAutoAdvancePause;
        private System.Windows.Forms.Button btnTransitionPlay;
        private System.Windows.Forms.Button btnAutoAdvancePlay;
        /// <summary>
        /// Transition choices, filled by ScriptView.BuildTransitionMenu in the constructor and
        /// shown from btnTransitionType.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip mnuTransition;
        private System.Windows.Forms.ToolStrip tsTiming;
        /// <summary>
        /// Take Timing and Clear Timing share one toolbar and swap visibility, so only one shows at
        /// a time.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnTakeTiming;
        private System.Windows.Forms.ToolStripButton btnClearTiming;

        /// <summary>
        /// Win32 call that suspends drawing of one window; passing IntPtr.Zero releases the lock.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Runs once before the first use of MainWindow, creating the shared viewer form and
        /// history that the instance constructor then hooks events onto.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MainWindow()
        {
            Viewer = new ViewerForm();
            History = new History();
        }

        /// <summary>
        /// Builds the form, restores the saved window placement, creates the blank preview image
        /// and wires the history, script and viewer events. A failure in any step is logged and the
        /// remaining steps are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MainWindow()
        {
            // The slide editor built by InitializeComponent reads TheMainWindow, so it is set first
            TheMainWindow = this;
            // Creates every child control; the lines below depend on mnuTransition, mnuFileRecent
            // and the toolbar buttons existing.
            InitializeComponent();
            try
            {
                // Fills the transition context menu from the script view's list of transition
                // types.
                ScriptView.BuildTransitionMenu(mnuTransition.Items);
                // Replaces the Recent Files placeholder with the saved list, if one exists.
                LoadMRUList();

                // Restore the saved window position; an empty saved size means none was saved yet
                if (LiveMixApplication.Properties.Settings.Default.MainWindowSize != System.Drawing.Size.Empty)
                {
                    // Manual start position is needed or Windows would ignore the restored
                    // Location.
                    StartPosition = FormStartPosition.Manual;
                    Location = LiveMixApplication.Properties.Settings.Default.MainWindowLocation;
                    Size = LiveMixApplication.Properties.Settings.Default.MainWindowSize;
                }
                // Maximizing after the size is set keeps the saved size as the restore size.
                if (LiveMixApplication.Properties.Settings.Default.MainWindowMaximized)
                {
                    WindowState = FormWindowState.Maximized;
                }

                // Shown by the previews when there is no slide
                BlankPreviewImage = new Bitmap(LiveMixApplication.Properties.Settings.Default.ScreenPixelSize.Width, LiveMixApplication.Properties.Settings.Default.ScreenPixelSize.Height);
                // The Graphics object is disposed at the end of the block; the bitmap itself lives
                // on as the shared blank image.
                using (Graphics g = Graphics.FromImage(BlankPreviewImage))
                {
                    g.Clear(Color.Black);
                }

                // Join the handlers to the history, the script and the viewer
                History.StatusChanged += new EventHandler(History_StatusChanged);
                // Called once by hand so the undo, redo and save buttons show the initial history
                // state before any change happens.
                History_StatusChanged(this, new System.EventArgs());
                // Any change to the slide group list resets the status text and refreshes the
                // playback controls.
                SlideGroupList.AllSlideGroups.SlideGroupListUpdated += new EventHandler<EventArgs<string>>(SlideGroupList_Updated);
                Viewer.CurrentSlideChanging += new EventHandler(ScriptView.Slides_PreDisplayEvent);
                // Handlers on one event run in subscription order, so the script view's display
                // handler runs before the current preview is refreshed.
                Viewer.CurrentSlideChanged += new EventHandler(ScriptView.Slides_DisplayEvent);
                Viewer.CurrentSlideChanged += new EventHandler(CurrentSlidePreview_Refresh);
                Viewer.NextSlideChanging += new EventHandler(ScriptView.Slides_PreSelectEvent);
                Viewer.NextSlideChanged += new EventHandler(ScriptView.Slides_SelectEvent);
                // A new next slide updates the transition group, next preview and duration
                // controls.
                Viewer.NextSlideChanged += new EventHandler(PlaybackControls_Refresh);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Mirrors the history state onto the toolbar: undo and redo are enabled and captioned from
        /// History. Both turn light while updates are incomplete and red when their last operation
        /// failed. Save turns light while there are unsaved changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void History_StatusChanged(object sender, System.EventArgs e)
        {
            // Update the controls based on the history status event
            try
            {
                tsMainUndo.Enabled = History.CanUndo;
                tsMainUndo.Text = History.UndoText;

                tsMainRedo.Enabled = History.CanRedo;
                tsMainRedo.Text = History.RedoText;

                if (History.UpdatesComplete)
                {
                    tsMainUndo.BackColor = SystemColors.Control;
                    tsMainRedo.BackColor = SystemColors.Control;
                }
                else
                {
                    tsMainUndo.BackColor = SystemColors.ControlLight;
                    tsMainRedo.BackColor = SystemColors.ControlLight;
                }

                // The red error colors are applied after the pending colors, so an error wins over
                // the pending state.
                if (History.UndoError)
                {
                    tsMainUndo.BackColor = System.Drawing.Color.Red;
                }

                if (History.RedoError)
                {
                    tsMainRedo.BackColor = System.Drawing.Color.Red;
                }

                if (History.IsSaved)
                {
                    tsMainSave.BackColor = SystemColors.Control;
                }
                else
                {
                    tsMainSave.BackColor = SystemColors.ControlLight;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Runs when the slide group list reports an update. Unlike most handlers here it rethrows
        /// after logging, so the exception reaches whoever raised the event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SlideGroupList_Updated(object sender, EventArgs<string> e)
        {
            try
            {
                lblStatus.Text = "";
                UpdatePlaybackControls();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                throw;
            }
        }

        /// <summary>
        /// Path of the open script. Setting it also sets the title to the file name plus a fixed
        /// suffix. CloseScript sets an empty path, which leaves only the suffix.
        /// </summary>
        public string CurrentFile
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return currentFile;
            }
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Display the currently opened file name in the form title
                try
                {
                    currentFile = value;
                    this.Text = Path.GetFileName(value) + " - LiveMix";
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Flips viewer visibility through the ViewerVisible setter, which restores the saved
        /// position and full-screen state when showing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleViewer(object sender, System.EventArgs e)
        {
            // Toggle the visibility of the Viewer Window
            ViewerVisible = !ViewerVisible;
        }

        /// <summary>
        /// Rebuilds the Recent Files submenu from the saved list. Each item's text is the full
        /// path, which mnuFileRecent_DropDownItemClicked later opens directly. When the list is
        /// missing or empty the menu is left unchanged, so the designer's Empty item stays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadMRUList()
        {
            // Reloads the History menu with the full currently saved list of recently opened scripts
            try
            {
                Program.WriteAppLog(Program.LogMessageTypes.Information, "Loading script files from the registry...");
                if ((LiveMixApplication.Properties.Settings.Default.MRUList != null) && (LiveMixApplication.Properties.Settings.Default.MRUList.Count > 0))
                {
                    mnuFileRecent.DropDownItems.Clear();
                    foreach (string s in LiveMixApplication.Properties.Settings.Default.MRUList)
                    {
                        mnuFileRecent.DropDownItems.Add(s);
                    }
                    Program.WriteAppLog(Program.LogMessageTypes.Information, "Loaded " + LiveMixApplication.Properties.Settings.Default.MRUList.Count + " files.");
                }
                else
                {
                    Program.WriteAppLog(Program.LogMessageTypes.Information, "No saved registry entries found.");
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Forwards mouse-wheel messages to the script view before normal processing; base.WndProc
        /// still runs for every message, wheel included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_MOUSEWHEEL:
                {
                    ScriptView.WndProcEvent(ref m);
                    break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Steps back one slide. If the current slide is the first of its group, it walks back
        /// through groups to the last slide of the nearest earlier group that has slides. Example:
        /// current is slide 0 of group 3, group 2 is empty and group 1 has 4 slides, so slide 3 of
        /// group 1 is taken.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PreviousSlide()
        {
            // Performs the function of pressing the Previous Slide button
            try
            {
                Program.WriteAppLog(LogLevelNumber.Minor, "Previous");
                // With nothing on screen there is no position to step back from.
                if (Viewer.CurrentSlide == null)
                {
                    return;
                }
                // Try to use the previous slide in the slide group
                MediaSlide Slide = Viewer.CurrentSlide.SlideGroup.GetPrevSlide(Viewer.CurrentSlide);

                // If there weren't any previous slides in this group, then find the most recent slide group that has slides
                if (Slide == null)
                {
                    SlideGroup Group = SlideGroupList.AllSlideGroups.GetPrevSlideGroup(Viewer.CurrentSlide.SlideGroup);
                    while (Group != null)
                    {
                        if (Group.Count > 0)
                        {
                            // Found a group with slides
                            Slide = Group[Group.Count - 1];
                            break;
                        }
                        Group = SlideGroupList.AllSlideGroups.GetPrevSlideGroup(Group);
                    }
                }
                // If no earlier slide exists, Slide is null here; Take then finds no next slide,
                // clears the deadline and returns.
                Viewer.NextSlide = Slide;
                Take(true);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Handles the main Take button. With manual timing on, it records how long the current
        /// slide was shown. It starts the soundtrack through the auto-advance play handler and then
        /// seeks the soundtrack to where the next slide begins in its group. Finally it performs
        /// the take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void btnTake_Click(object sender, System.EventArgs e)
        {
            // Click handler for the main Take button. This has manual functionality for slide auto timing
            if (manualTimingStart > DateTime.MinValue && Viewer.CurrentSlide != null)
            {
                // Snapshot before the change so History can undo the new AutoAdvance value.
                string OldXML = Program.XML<MediaSlide>(Viewer.CurrentSlide);
                // Elapsed time since the previous take or since Take Timing was pressed; for
                // example, 7.3 s gives an AutoAdvance of 7300 ms. Restarting the clock on the next
                // line makes each take time the slide that was just shown.
                Viewer.CurrentSlide.AutoAdvance = (int)(DateTime.Now.Subtract(manualTimingStart).TotalMilliseconds);
                manualTimingStart = DateTime.Now;
                History.UpdateSlide(OldXML, Program.XML<MediaSlide>(Viewer.CurrentSlide), Viewer.CurrentSlide.SlideGroup.Index, Viewer.CurrentSlide.Index);
                History.SetUndoPoint("Manual auto advance");
            }
            // Start the auto advance timer, then perform the manual take
            btnAutoAdvancePlay_Click(sender, e);
            // The soundtrack is paused before its position is moved below.
            if (Viewer.MediaViewer.CurrentSoundtrack != null)
            {
                Viewer.MediaViewer.CurrentSoundtrack.Pause();
            }
            // The next slide's start time in its group's soundtrack is the sum of the durations of
            // the slides before it. Example: slides 0 and 1 at 4000 and 6000 ms put slide 2 at
            // 10000 ms. One slide without a duration makes the sum unknown (-1) and skips the
            // seek.
            if (Viewer.NextSlide != null)
            {
                // Add up the slide times from the start of the slide to get playback time of the current slide in the stream
                int PlayTimeInMS = 0;
                for (int i = 0; i < Viewer.NextSlide.Index; i++)
                {
                    int SlideTime = Viewer.NextSlide.SlideGroup[i].AutoAdvance;
                    if (SlideTime > 0)
                    {
                        PlayTimeInMS += SlideTime;
                    }
                    else
                    {
                        // This slide doesn't have autoadvance, so we can't compute play time sync
                        PlayTimeInMS = -1;
                        break;
                    }
                }
                if (PlayTimeInMS >= 0)
                {
                    // Moving into another group (or from nothing) seeks the group's upcoming
                    // soundtrack; staying in the group seeks the one already playing.
                    if (Viewer.CurrentSlide == null || (Viewer.NextSlide.SlideGroup != Viewer.CurrentSlide.SlideGroup))
                    {
                        // Play next the new soundtrack (should be a fresh one, just loaded)
                        if (Viewer.MediaViewer.NextSoundtrack != null)
                        {
                            Viewer.MediaViewer.NextSoundtrack.Position = TimeSpan.FromMilliseconds(PlayTimeInMS);
                            Program.WriteAppLog(LogLevelNumber.Minor, "Next Soundtrack time set: " + Viewer.MediaViewer.NextSoundtrack.Position);
                        }
                    }
                    else
                    {
                        // Play the current soundtrack, adjusting the time to keep it in sync
                        if (Viewer.MediaViewer.CurrentSoundtrack != null)
                        {
                            Viewer.MediaViewer.CurrentSoundtrack.Position = TimeSpan.FromMilliseconds(PlayTimeInMS);
                            Program.WriteAppLog(LogLevelNumber.Minor, "Current Soundtrack time set: " + Viewer.MediaViewer.CurrentSoundtrack.Position);
                        }
                    }
                }
            }
            // Initiates playback, and reset the auto advance deadline
            autoAdvanceDeadline = DateTime.MinValue;
            // The parameterless Take also shows the viewer if it is hidden.
            Take();
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Take()
        {
            // Initiates playback
            try
            {
                if (!ViewerVisible) { ViewerVisible = true; }
                Take(true);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Starts moving Viewer.NextSlide onto the screen. AutoTake true animates the transition on
        /// the timer. False only prepares it, so the user drives it with the transition slider. If
        /// a transition is already under way, the take completes it instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Take(bool AutoTake)
        {
            // Perform a playback take action
            try
            {
                // Any take cancels the running countdown; StartAutoAdvanceTimer restarts it once
                // the transition completes.
                tmrAutoAdvance.Enabled = false;
                btnAutoAdvancePause.Visible = false;
                btnAutoAdvancePause.Enabled = false;
                btnAutoAdvancePlay.Visible = true;
                btnAutoAdvancePlay.Enabled = true;

                if (Viewer.NextSlide == null)
                {
                    autoAdvanceDeadline = DateTime.MinValue;
                    return;
                }

                // Pre-render the next slide to ensure the layout is correct
                Viewer.AdjustLayoutForSlide(Viewer.NextSlide);
                Viewer.PerformLayout();

                Program.WriteAppLog(LogLevelNumber.Minor, "Taking - AutoTake = " + (AutoTake ? "true" : "false"));
                // A slide without a duration breaks the deadline chain, so the next timed slide
                // counts from when it appears.
                if (Viewer.NextSlide.AutoAdvance <= 0)
                {
                    autoAdvanceDeadline = DateTime.MinValue;
                }

                // The slider is nonzero mid-transition. Pausing stops the timer, and setting 100
                // fires trkTransition_ValueChanged, which completes the transition at once.
                if (trkTransition.Value > 0)
                {
                    // The slider is playing, so any take should halt the transition animation
                    btnTransitionPause_Click(this, new System.EventArgs());
                    trkTransition.Value = 100;
                }
                else
                {
                    transitionStartTime = DateTime.Now;
                    // Same rule as the NextTransition getter: a slide within the current group
                    // uses its own transition, a slide entering a new group uses the group's
                    // transition.
                    if (Viewer.CurrentSlide != null && Viewer.NextSlide.SlideGroup == Viewer.CurrentSlide.SlideGroup)
                    {
                        currentTransition = Viewer.NextSlide.Transition;
                    }
                    else
                    {
                        currentTransition = Viewer.NextSlide.SlideGroup.Transition;
                    }
                    currentTransition.Begin();

                    // Force a reset of the new transition effect
                    currentTransition.SetProgress(0.0);

                    // A zero-length transition is finished by a single tick: tmrTransition_Tick
                    // sets progress to 100, which completes it through the slider's ValueChanged
                    // handler.
                    if (currentTransition.TransitionTime == 0)
                    {
                        // Zero second transition, so advance to the next slide and set the playbacks controls for that slide state
                        // Force a timer event to come right away
                        tmrTransition_Tick(null, new System.EventArgs());
                    }
                    else
                    {
                        if (AutoTake)
                        {
                            // This is an auto take, so just start the animation
                            btnTransitionPlay_Click(this, new System.EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Moves or adds a path to the front of the recent list, keeps at most 10, saves all
        /// settings and rebuilds the menu. Example: a new file added to a full list makes 11
        /// entries, and the oldest at index 10 is dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddFileToMRU(string FileName)
        {
            // Adds a file to the top of the MRU list, stores it in the user preferences, and refreshes the menu
            try
            {
                // A fresh user profile can have no list yet.
                if (LiveMixApplication.Properties.Settings.Default.MRUList == null)
                {
                    LiveMixApplication.Properties.Settings.Default.MRUList = new StringCollection();
                }

                // Remove this file from the list if already present
                if (LiveMixApplication.Properties.Settings.Default.MRUList.Contains(FileName))
                {
                    LiveMixApplication.Properties.Settings.Default.MRUList.Remove(FileName);
                }

                // Add the file to the MRU list and limit it to the 10 latest entries
                LiveMixApplication.Properties.Settings.Default.MRUList.Insert(0, FileName);
                while (LiveMixApplication.Properties.Settings.Default.MRUList.Count > 10)
                {
                    LiveMixApplication.Properties.Settings.Default.MRUList.RemoveAt(10);
                }
                LiveMixApplication.Properties.Settings.Default.Save();

                // Now reload the list
                LoadMRUList();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Loads a script chosen by extension and resets undo history to a clean save point for
        /// that file. The recent list and last folder are updated before loading, whatever the
        /// result. An extension not in the switch loads nothing but still resets history and the
        /// title.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenScript(string FileName)
        {
            // Opens a LiveMix or ProPresenter script file, standartizes it, then populates the Viewer with the slides
            try
            {
                AddFileToMRU(FileName);
                LiveMixApplication.Properties.Settings.Default.LastScriptLocation = Program.EncodeFilePath(Path.GetDirectoryName(FileName));
                Program.WriteAppLog(Program.LogMessageTypes.Information, "Opening script " + FileName);

                // Remove the playback update handler so that LoadFile doesn't trigger four update events
                SlideGroupList.AllSlideGroups.SlideGroupListUpdated -= new EventHandler<EventArgs<string>>(SlideGroupList_Updated);
                // ToLower makes the extension match case-insensitive, so ".PPTX" opens like
                // ".pptx".
                switch (Path.GetExtension(FileName).ToLower())
                {
                    case ".mediashout":
                        SlideGroupList.AllSlideGroups.OpenMediaShout(FileName);
                        break;
                    case ".pro4":
                    case ".proplaylist":
                        SlideGroupList.AllSlideGroups.OpenProPresenter(FileName);
                        break;
                    case ".pptx":
                    case ".ppt":
                        SlideGroupList.AllSlideGroups.OpenPPT(FileName);
                        break;
                    case ".liveplaylist":
                        SlideGroupList.AllSlideGroups.OpenLiveMix(FileName);
                        break;
                }

                // Reset the undo history
                History.Updates.Clear();
                History.HistoryIdx = 0;
                // Records the opened file as the saved state, so History.IsSaved reports no
                // unsaved changes until the next edit.
                History.SetSavePoint(FileName);

                // Display the full filename in the form title
                CurrentFile = FileName;

                // Ensure focus is always on the Take button so that the remote control works after opening files
                this.ActiveControl = btnTake;

                // Restore the playback controls event handler
                SlideGroupList.AllSlideGroups.SlideGroupListUpdated += new EventHandler<EventArgs<string>>(SlideGroupList_Updated);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            // Always do this last
            System.Windows.Forms.Application.DoEvents();
            ScriptView.RefreshView();
            Viewer.Begin();
        }

        /// <summary>
        /// Asks whether to save unsaved changes and returns true if the caller may discard the
        /// script, false to abort. Choosing Yes runs the normal Save path and only proceeds if
        /// History then reports saved. An exception returns false, so a closing form stays open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CloseScript()
        {
            // Closes the currently open script file
            try
            {
                if (!History.IsSaved)
                {
                    const string Prompt = "Save changes to the current script?";
                    switch (System.Windows.Forms.MessageBox.Show(Prompt, "LiveMix", MessageBoxButtons.YesNoCancel))
                    {
                        case (DialogResult.Yes): {
                            Save_Click(null, new EventArgs());
                            if (!History.IsSaved)
                            {
                                // Cancel the close event, because the user likely cancelled the save diaglog box
                                return false;
                            }
                            else
                            {
                                CurrentFile = "";
                                return true;
                            }
                        }
                        case (DialogResult.No): {
                            CurrentFile = "";
                            return true;
                        }
                        case DialogResult.Cancel: {
                            return false;
                        }
                    }
                    // Reached only if the message box returns a result none of the three cases
                    // match; it is treated like No.
                    CurrentFile = "";
                    return true;
                }
                else
                {
                    CurrentFile = "";
                    return true;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            return false;
        }

        /// <summary>
        /// Saves the script to the given path and reports through the status bar. On success it
        /// updates the recent list and window title. The last-used folder is stored before saving,
        /// so it changes even if the save fails. An exception returns false and leaves the "Saving"
        /// status text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveScript(string FileName)
        {

            // Saves the current script to the given file
            try
            {
                LiveMixApplication.Properties.Settings.Default.LastScriptLocation = Program.EncodeFilePath(Path.GetDirectoryName(FileName));

                lblStatus.Text = "Saving script " + FileName;
                if (SlideGroupList.AllSlideGroups.SaveFile(FileName))
                {
                    AddFileToMRU(FileName);
                    CurrentFile = FileName;
                    lblStatus.Text = "File saved to " + FileName;
                    return true;
                }
                else
                {
                    lblStatus.Text = "File not saved to " + FileName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            return false;
        }

        /// <summary>
        /// Reads and sets viewer visibility. Showing restores the saved location, size and
        /// full-screen state, then returns focus to the Take button so keyboard and remote keys
        /// keep working. The viewer position is saved on every set, even when the value does not
        /// change.
        /// </summary>
        public bool ViewerVisible
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Viewer.Visible;
            }
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Ensure the viewer window is (not) visible
                try
                {
                    if (value != Viewer.Visible)
                    {
                        if (value)
                        {
                            Viewer.Location = LiveMixApplication.Properties.Settings.Default.ViewerLocation;
                            Viewer.Size = LiveMixApplication.Properties.Settings.Default.ViewerSize;
                            ViewerMaximized = LiveMixApplication.Properties.Settings.Default.ViewerMaximized;
                            Viewer.Visible = true;
                            mnuViewOutput.Checked = true;
                            Viewer.MediaViewer.NextBackgroundMovie?.Pause(); // Work around a bug in WPF media playback that displays the first frame of a video in the wrong location when the window size transitions
                            this.Focus();
                            this.ActiveControl = btnTake;
                        }
                        else
                        {
                            Viewer.Visible = false;
                            mnuViewOutput.Checked = false;
                        }
                    }
                    Viewer.SavePosition();
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Switches the viewer between a borderless full-screen window on another monitor and a
        /// normal sizable window.
        /// </summary>
        public bool ViewerMaximized
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ViewerMaximized;
            }
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Ensure the viewer window is (not) maximized to the current monitor
                try
                {
                    if (value)
                    {
                        // The viewer is made transparent while it is resized and moved, so the
                        // intermediate states are not shown on the output screen.
                        Viewer.Opacity = 0;
                        Viewer.SavePosition();
                        System.Windows.Forms.Application.DoEvents();

                        Viewer.ControlBox = false;
                        Viewer.WindowState = FormWindowState.Normal;
                        Viewer.FormBorderStyle = FormBorderStyle.None;
                        // Move the viewer to a screen other than the one showing the main window
                        foreach (Screen screen in Screen.AllScreens)
                        {
                            if (!screen.Bounds.Contains(this.Bounds.X + this.Bounds.Width / 2, this.Bounds.Y + this.Bounds.Height / 2))
                            {
                                Viewer.Location = screen.Bounds.Location;
                                Viewer.Size = screen.Bounds.Size;
                                Viewer.PerformLayout();
                                break;
                            }
                        }

                        // Only maximize when there are multiple monitors
                        if (Screen.AllScreens.Length > 1)
                        {
                            Viewer.WindowState = FormWindowState.Maximized;
                            mnuViewOutputFullscreen.Checked = true;
                        }
                        else
                        {
                            mnuViewOutputFullscreen.Checked = false;
                        }
                        Viewer.Opacity = 1;
                        Viewer.SavePosition();
                    }
                    else
                    {
                        Viewer.FormBorderStyle = FormBorderStyle.Sizable;
                        Viewer.WindowState = FormWindowState.Normal;
                        // The saved viewer bounds are restored only when a main window size has
                        // been saved.
                        if (LiveMixApplication.Properties.Settings.Default.MainWindowSize != System.Drawing.Size.Empty)
                        {
                            Viewer.Location = LiveMixApplication.Properties.Settings.Default.ViewerLocation;
                            Viewer.Size = LiveMixApplication.Properties.Settings.Default.ViewerSize;
                        }
                        Viewer.ControlBox = true;
                        mnuViewOutputFullscreen.Checked = false;
                        Viewer.SavePosition();
                    }
                    _ViewerMaximized = value;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ScriptView_Refresh(object sender, System.EventArgs e)
        {
            ScriptView.RefreshView();
        }

        /// <summary>
        /// Transition that the next take will use: the next slide's own transition when it stays in
        /// the current group, otherwise its group's transition. Null when there is no next slide.
        /// </summary>
        public Transition NextTransition
        {
            // Returns the next transition object, or synch's it if the next slide is in a new group
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    if (Viewer.NextSlide == null)
                    {
                        return null;
                    }
                    else if (Viewer.CurrentSlide != null && Viewer.NextSlide.SlideGroup == Viewer.CurrentSlide.SlideGroup)
                    {
                        return Viewer.NextSlide.Transition;
                    }
                    else
                    {
                        return Viewer.NextSlide.SlideGroup.Transition;
                    }
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
                return null;
            }
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Replaces the NextTransition with a copy of the given transition
                try
                {
                    if (Viewer.NextSlide == null)
                    {
                        return;
                    }
                    // Builds a new instance of the same runtime type through its parameterless
                    // constructor. Only TransitionTime and Direction are copied, so other settings
                    // take the type's defaults. A null value throws here and the change is logged
                    // and dropped.
                    Transition NewTransition = (Transition)(Activator.CreateInstance(value.GetType()));
                    NewTransition.TransitionTime = value.TransitionTime;
                    NewTransition.Direction = value.Direction;

                    if (Viewer.CurrentSlide != null && Viewer.NextSlide.SlideGroup == Viewer.CurrentSlide.SlideGroup)
                    {
                        string OldXML = Program.XML<MediaSlide>(Viewer.NextSlide);
                        Viewer.NextSlide.Transition = NewTransition;
                        // Records the change with History but sets no undo point; the caller
                        // decides when to mark one.
                        History.UpdateSlide(OldXML, Program.XML<MediaSlide>(Viewer.NextSlide), Viewer.NextSlide.SlideGroup.Index, Viewer.NextSlide.Index);
                    }
                    else
                    {
                        string OldXML = Program.XML<SlideGroup>(Viewer.NextSlide.SlideGroup);
                        Viewer.NextSlide.SlideGroup.Transition = NewTransition;
                        History.UpdateSlideGroup(OldXML, Program.XML<SlideGroup>(Viewer.NextSlide.SlideGroup), Viewer.NextSlide.SlideGroup.Index);
                    }
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Refreshes the current slide's duration box and collapses the previous group in the
        /// script list. It does nothing when the full-motion preview setting is on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshCurrentSlidePreview()
        {
            // Refreshes the current slide preview based on the current slide
            try
            {
                // Don't attempt to update the preview if the full motion preview is on
                if (LiveMixApplication.Properties.Settings.Default.FullMotionPreview) { return; }

                // Refresh the current slide preview
                if (Viewer.CurrentSlide != null)
                {
                    // If currently the first slide of a group, then hide the last slide from the previous group
                    if (Viewer.CurrentSlide.Index == 0)
                    {
                        // Walks back from the current group to the nearest earlier group with
                        // slides. Example: current group at index 5, groups 4 and 3 empty, group 2
                        // filled stops with j = 3, so group j-1 = 2 is used; j reaching 0 means
                        // none exists.
                        int j = SlideGroupList.AllSlideGroups.IndexOf(Viewer.CurrentSlide.SlideGroup);
                        for (; j > 0; j--)
                        {
                            if (SlideGroupList.AllSlideGroups[j - 1].Slides.Count > 0)
                            {
                                break;
                            }
                        }
                        if (j > 0)
                        {
                            // Found a previous group with slides
                            foreach (MediaSlide OtherSlide in SlideGroupList.AllSlideGroups[j - 1].Slides)
                            {
                                // Rows after the first are hidden, leaving that group's first
                                // slide as its only visible row.
                                if (OtherSlide.Index > 0)
                                {
                                    OtherSlide.GridRow.Visible = false;
                                }
                            }
                        }
                    }

                    txtDuration.Enabled = true;
                    lblDuration.Enabled = true;
                    if (Viewer.CurrentSlide.AutoAdvance > 0)
                    {
                        // Shown in seconds with one or two decimals; 2500 ms shows "2.5" and 1234
                        // ms shows "1.23".
                        txtDuration.Text = (Viewer.CurrentSlide.AutoAdvance / 1000.0).ToString("0.0#");
                    }
                    else
                    {
                        txtDuration.Text = "";
                    }
                }
                else
                {
                    txtDuration.Enabled = false;
                    lblDuration.Enabled = false;
                    txtDuration.Text = "";
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CurrentSlidePreview_Refresh(object sender, System.EventArgs e)
        {
            RefreshCurrentSlidePreview();
        }

        /// <summary>
        /// Renders the next slide as a thumbnail at the picture box's current size, or shows the
        /// shared blank image when there is no next slide. A hidden or zero-width box is not
        /// rendered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshNextSlidePreview()
        {
            // Refreshes the next slide preview image based on the current slide
            try
            {
                if (Viewer.NextSlide != null)
                {
                    // Preview the next slide as a thumbnail
                    if (picNextPreview.Visible && picNextPreview.Width > 0)
                    {
                        Image OldPreview = picNextPreview.Image;
                        picNextPreview.Image = Image.FromStream(RenderBlock.GetCompositeThumbnail(Viewer.NextSlide.Background, Viewer.NextSlide, picNextPreview.Width, picNextPreview.Height));
                        // The shared blank image stays; a rendered preview is released once replaced.
                        if (OldPreview != null && OldPreview != BlankPreviewImage)
                        {
                            OldPreview.Dispose();
                        }
                    }
                    // Expands the next slide's group in the script list when the next slide is
                    // past the first, so it is visible there.
                    if (Viewer.NextSlide.Index > 0)
                    {
                        ScriptView.ExpandSlideGroup(Viewer.NextSlide.SlideGroup);
                    }
                }
                else
                {
                    if (picNextPreview.Visible)
                    {
                        picNextPreview.Image = BlankPreviewImage;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Syncs the Next group, transition caption, transition time and duration controls with the
        /// viewer's slides. With no next transition, the transition controls are disabled and the
        /// group is reset to plain "Next".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdatePlaybackControls()
        {
            // Updates the playback controls based on the state of the next slide transition
            try
            {
                RefreshNextSlidePreview();

                // NextTransition is a computed property, so each use below repeats the same-group
                // test.
                if (NextTransition == null)
                {
                    btnTransitionType.Enabled = false;
                    lblTransitionTime.Enabled = false;
                    txtTransitionTime.Enabled = false;
                    trkTransition.Enabled = false;
                    grpNext.Enabled = false;
                    grpNext.Text = "Next";
                    grpNext.BackColor = SystemColors.Control;
                    return;
                }

                try
                {
                    if (Viewer.NextSlide != null)
                    {
                        grpNext.Enabled = true;
                        if (Viewer.CurrentSlide != null && Viewer.NextSlide.SlideGroup == Viewer.CurrentSlide.SlideGroup)
                        {
                            grpNext.Text = "Next - Same group";
                            grpNext.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            grpNext.Text = "Next - New group";
                            grpNext.BackColor = SystemColors.ControlLight;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }


                // The caption is the transition's class name, plus its direction when it has one,
                // for example "Wipe - Left".
                string btnTitle = NextTransition.GetType().Name;
                if (NextTransition.Direction != Transition.Directions.None)
                {
                    btnTitle += " - " + NextTransition.Direction.ToString();
                }
                btnTransitionType.Text = btnTitle;
                // Milliseconds shown as seconds with up to three decimals: 1500 becomes "1.5 s".
                // txtTransitionTime_Leave trims the unit before parsing.
                txtTransitionTime.Text = (NextTransition.TransitionTime / 1000.0).ToString("0.### s");
                if (Viewer.CurrentSlide != null)
                {
                    if (Viewer.CurrentSlide.AutoAdvance > 0)
                    {
                        txtDuration.Text = (Viewer.CurrentSlide.AutoAdvance / 1000.0).ToString("0.0#");
                    }
                    else
                    {
                        txtDuration.Text = "";
                    }
                    // Only a duration of exactly 0 resets the countdown bar and stops the timer
                    // here; a positive duration leaves a running countdown as it is.
                    if (Viewer.CurrentSlide.AutoAdvance == 0)
                    {
                        trkAutoAdvance.Value = Viewer.CurrentSlide.AutoAdvance;
                        tmrAutoAdvance.Enabled = false;
                        btnAutoAdvancePause.Visible = false;
                        btnAutoAdvancePause.Enabled = false;
                        btnAutoAdvancePlay.Visible = true;
                        btnAutoAdvancePlay.Enabled = false;
                    }
                }

                btnTransitionType.Enabled = true;
                txtTransitionTime.Enabled = true;
                lblTransitionTime.Enabled = true;
                trkTransition.Enabled = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PlaybackControls_Refresh(object sender, System.EventArgs e)
        {
            UpdatePlaybackControls();
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuFileExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user pick a script and opens it. It does not call CloseScript first, so unsaved
        /// changes are not offered for saving.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Open_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog OpenDlg = new OpenFileDialog();
                OpenDlg.Filter = "All Presentation Files (*.liveplaylist, *.mediashout, *.pro4, *.proplaylist, *.pptx, *.ppt)|*.liveplaylist; *.mediashout; *.pro4; *.proplaylist; *.pptx; *.ppt|" + "LiveMix Playlist Files (*.liveplaylist)|*.liveplaylist|MediaShout Script Files (*.mediashout)|*.mediashout|" + "ProPresenter 4 Document Files (*.pro4)|*.pro4|" + "ProPresenter 5 Document Files (*.proplaylist)|*.proplaylist|" + "PowerPoint Presentations 2007 - 2016 (*.pptx)|*.pptx|" + "PowerPoint Presentations 1997 - 2003 (*.ppt)|*.ppt|" + "All Files|*.*";
                OpenDlg.Title = "Open Script File...";
                // The last folder is stored encoded by Program.EncodeFilePath and decoded here.
                OpenDlg.InitialDirectory = Program.DecodeFilePath(LiveMixApplication.Properties.Settings.Default.LastScriptLocation);

                if (OpenDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    OpenScript(OpenDlg.FileName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuViewOutput_Click(object sender, System.EventArgs e)
        {
            ViewerVisible = !ViewerVisible;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuViewOutputFullscreen_Click(object sender, System.EventArgs e)
        {
            ViewerMaximized = !ViewerMaximized;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTake_Enter(object sender, System.EventArgs e)
        {
            // The Take button turns brown while it has focus, which is when the keyboard and
            // remote keys below work.
            btnTake.BackColor = Color.Brown;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTake_Leave(object sender, System.EventArgs e)
        {
            btnTake.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Keyboard and remote control while Take has focus. Forward keys (Enter, PageDown, Right,
        /// Down) show the viewer and take. Back keys (PageUp, Left, Up) step to the previous slide.
        /// Every key is marked handled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTake_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Allow Remote Control Support
            try
            {
                e.Handled = true;
                // A repeated KeyDown for a key still held is dropped, so one press gives one take.
                if (lastKeyDown == e.KeyCode)
                {
                    e.SuppressKeyPress = true;
                    return;
                }
                lastKeyDown = e.KeyCode;
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.PageDown:
                    case Keys.Right:
                    case Keys.Down:
                        ViewerVisible = true;
                        Take(true);
                        break;
                    case Keys.PageUp:
                    case Keys.Left:
                    case Keys.Up:
                        PreviousSlide();
                        break;
                    case Keys.End:
                        break;
                    case Keys.Home:
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTake_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;
            lastKeyDown = null;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTake_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marks the character as handled so keys consumed by KeyDown do not also act as typed
            // input.
            e.Handled = true;
        }

        /// <summary>
        /// While Take has focus, every dialog key is reported as unhandled without calling the
        /// base, so arrows and Tab do not move focus and reach btnTake_KeyDown instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {

            // Override the key processing so that left, right, and enter can be used for remote playback control
            return (!btnTake.Focused && base.ProcessDialogKey(keyData));
        }

        /// <summary>
        /// Offers to save before closing and cancels the close if the user cancels or saving fails.
        /// Then it stores the window placement and saves all user settings, including the view
        /// mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Check to see if there are any unsaved changes before closing the application
            try
            {
                if (!CloseScript())
                {
                    e.Cancel = true;
                    return;
                }

                // When maximized or minimized, only the flag is stored, so the saved location and
                // size remain the last normal bounds. Minimized is stored as not maximized.
                if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
                {
                    LiveMixApplication.Properties.Settings.Default.MainWindowMaximized = (this.WindowState == FormWindowState.Maximized);
                }
                else
                {
                    LiveMixApplication.Properties.Settings.Default.MainWindowLocation = Location;
                    LiveMixApplication.Properties.Settings.Default.MainWindowSize = Size;
                    LiveMixApplication.Properties.Settings.Default.MainWindowMaximized = false;
                }
                LiveMixApplication.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Opens a recent file by the full path in the item's text. A file that no longer exists is
        /// reported and stays in the list. Unsaved changes are offered for saving before opening.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuFileRecent_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Closes the File menu first so it is not left open over the message box or the
                // file load.
                mnuFile.DropDown.Hide();
                if (!File.Exists(e.ClickedItem.Text))
                {
                    System.Windows.Forms.MessageBox.Show("The file no longer exists: " + e.ClickedItem.Text, "");
                    return;
                }

                if (!CloseScript())
                {
                    return;
                }
                OpenScript(e.ClickedItem.Text);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Opens the transition menu on a left click; the same menu is the button's context menu
        /// for right clicks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTransitionType_Click(object sender, System.EventArgs e)
        {
            // Show the transition menu relative to the transition name button
            btnTransitionType.ContextMenuStrip.Show(btnTransitionType, new Point(btnTransitionType.Left, btnTransitionType.Top));
        }

        /// <summary>
        /// Grabbing the transition slider pauses the animation. At 0 it first prepares a take
        /// without animating, so dragging moves the new slide in by hand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trkTransition_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                tmrTransition.Enabled = false;
                transitionSliderDragging = true;
                if (trkTransition.Value == 0)
                {
                    Take(false);
                }
                else
                {
                    btnTransitionPause_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// On release, a slider at 100 completes the transition. Setting 100 while dragging did not
        /// fire a completion and the value does not change now, so the handler is called directly.
        /// Anywhere below 100 the animation resumes from that point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trkTransition_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                transitionSliderDragging = false;
                if (trkTransition.Value >= 100)
                {
                    trkTransition_ValueChanged(sender, e);
                }
                else
                {
                    btnTransitionPlay_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Drives the transition from the slider. Below 100, or while dragging, the value is passed
        /// as progress. At 100 and not dragging, the transition completes: slider reset, timer
        /// paused, Transition.End, the viewer advances, and the next countdown starts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trkTransition_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (currentTransition == null)
                {
                    return;
                }

                // Complete the transition once the slider reaches the end and is released
                if (trkTransition.Value < 100 | transitionSliderDragging)
                {
                    currentTransition.SetProgress(trkTransition.Value);
                }
                else
                {
                    // Setting 0 raises this handler again, which passes progress 0 to the same
                    // transition before End runs below.
                    trkTransition.Value = 0;
                    btnTransitionPause_Click(sender, e);
                    btnTransitionPlay.Enabled = false;
                    currentTransition.End();
                    // Lets queued window messages run after End, before the viewer switches
                    // slides.
                    System.Windows.Forms.Application.DoEvents();

                    Viewer.AdvanceAfterTransition();
                    StartAutoAdvanceTimer();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Starts the auto-advance countdown for the slide now on screen, if it has a positive
        /// duration and the viewer is visible. Otherwise it resets the bar and disables the play
        /// button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartAutoAdvanceTimer()
        {
            try {
            if (!Viewer.Visible)
            {
                return;
            }

            // Support for beginning auto-timer
            if (Viewer.CurrentSlide.AutoAdvance > 0)
            {
                Program.WriteAppLog(LogLevelNumber.Minor, "Auto advance deadline = " + autoAdvanceDeadline.ToString("hh:mm:ss.ff"));
                // With no running deadline the countdown starts now. Otherwise it is added to the
                // previous deadline, so transition time and timer lag do not add up. Example: a
                // deadline due at t = 5000 ms followed by a 4000 ms slide gives t = 9000 ms, even
                // if the transition ended at t = 5600 ms.
                if (autoAdvanceDeadline <= DateTime.MinValue)
                {
                    autoAdvanceDuration = Viewer.CurrentSlide.AutoAdvance;
                    autoAdvanceDeadline = DateTime.Now.AddMilliseconds(autoAdvanceDuration);
                }
                else
                {
                    autoAdvanceDuration = Viewer.CurrentSlide.AutoAdvance;
                    autoAdvanceDeadline = autoAdvanceDeadline.AddMilliseconds(autoAdvanceDuration);
                }

                trkAutoAdvance.Value = 0;
                Program.WriteAppLog(LogLevelNumber.Minor, "Auto Advance: " + autoAdvanceDuration.ToString() + ", TimeRemaining: " + autoAdvanceDeadline.ToString("hh:mm:ss.ff") );
                // Bar length in timer ticks: 5000 ms at the 100 ms default interval gives 50
                // steps. The integer division truncates before the 0.5 is added.
                trkAutoAdvance.Maximum = (int)(autoAdvanceDuration / tmrAutoAdvance.Interval + 0.5);
                tmrAutoAdvance.Enabled = true;
                btnAutoAdvancePause.Visible = true;
                btnAutoAdvancePause.Enabled = true;
                btnAutoAdvancePlay.Visible = false;
                btnAutoAdvancePlay.Enabled = false;
            }
            else
            {
                trkAutoAdvance.Value = 0;
                tmrAutoAdvance.Enabled = false;
                btnAutoAdvancePause.Visible = false;
                btnAutoAdvancePause.Enabled = false;
                btnAutoAdvancePlay.Visible = true;
                btnAutoAdvancePlay.Enabled = false;
            }
            } catch (Exception ex) { Program.WriteAppException(ex); }
        }

        /// <summary>
        /// Each tick compares the deadline with the clock rather than counting ticks, so late ticks
        /// do not stretch the slide. At or past the deadline it stops the countdown and takes the
        /// next slide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrAutoAdvance_Tick(object sender, System.EventArgs e)
        {
            try
            {
                int RemainingTime = (int)(autoAdvanceDeadline.Subtract(DateTime.Now).TotalMilliseconds);
                if (RemainingTime <= 0)
                {
                    tmrAutoAdvance.Enabled = false;
                    btnAutoAdvancePause.Visible = false;
                    btnAutoAdvancePause.Enabled = false;
                    btnAutoAdvancePlay.Visible = true;
                    btnAutoAdvancePlay.Enabled = false;
                    trkAutoAdvance.Value = 0;
                    Take(true);
                }
                else
                {
                    // The bar fills as time runs out: Maximum 50 with 2000 ms left at 100 ms per
                    // tick shows 50 - 20 = 30. Math.Max stops at 0 when more time remains than the
                    // bar covers, as after a long pause.
                    trkAutoAdvance.Value = Math.Max(0, trkAutoAdvance.Maximum - RemainingTime / tmrAutoAdvance.Interval);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Commits the typed transition time to the next transition and records the slide and group
        /// before and after, since the transition may belong to either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtTransitionTime_Leave(object sender, System.EventArgs e)
        {
            // Update the Transition Time
            try
            {
                // Null means there is no next slide, so there is nothing to update.
                if (NextTransition == null)
                {
                    return;
                }

                // Commit the TransitionTime to the underlying object
                string OldNextSlideGroup = "";
                string OldNextSlide = "";
                if (Viewer.NextSlide != null)
                {
                    // The group is snapshotted through MakeCopy, both here and after the change,
                    // so the same kind of copy is compared.
                    OldNextSlideGroup = Program.XML<SlideGroup>(Viewer.NextSlide.SlideGroup.MakeCopy());
                    OldNextSlide = Program.XML<MediaSlide>(Viewer.NextSlide);
                }

                // The current value is pre-loaded, but a failed TryParse sets its out value to 0,
                // so unparseable text becomes a 0 s transition. Math.Abs turns negative input
                // positive. Seconds are stored as whole milliseconds, rounded, and shown to the
                // millisecond; for example, 1.25 becomes 1250 and shows as "1.25 s". The " s" unit
                // the box shows is trimmed before parsing.
                int OldTransitionTime = NextTransition.TransitionTime;
                double TransitionTime = NextTransition.TransitionTime / 1000.0;
                double.TryParse(txtTransitionTime.Text.TrimEnd(' ', 's'), out TransitionTime);
                TransitionTime = Math.Abs(TransitionTime);
                NextTransition.TransitionTime = (int)Math.Round(TransitionTime * 1000);
                txtTransitionTime.Text = (NextTransition.TransitionTime / 1000.0).ToString("0.### s");

                // An unchanged time, as when the box is only tabbed through, records no undo step.
                if (NextTransition.TransitionTime == OldTransitionTime)
                {
                    return;
                }

                // Both the slide and group changes are handed to History, and then one undo point
                // names the step.
                History.UpdateSlide(OldNextSlide, Program.XML<MediaSlide>(Viewer.NextSlide), Viewer.NextSlide.SlideGroup.Index, Viewer.NextSlide.Index);

                History.UpdateSlideGroup(OldNextSlideGroup, Program.XML<SlideGroup>(Viewer.NextSlide.SlideGroup.MakeCopy()), Viewer.NextSlide.SlideGroup.Index);
                History.SetUndoPoint("Set Transition Time");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Pressing Enter commits the transition time without leaving the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtTransitionTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow pressing enter to commit the texbox state
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtTransitionTime_Leave(sender, new System.EventArgs());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Commits the typed duration of the slide on screen and records an undo step. Unlike the
        /// transition time, a step is recorded even when the value did not change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtDuration_Leave(object sender, System.EventArgs e)
        {
            // Update the Auto Advance Value
            try
            {
                if (Viewer.CurrentSlide == null)
                {
                    return;
                }

                // Commit the AutoAdvance time to the underlying object
                string OldCurrentSlide = "";
                if (Viewer.CurrentSlide != null)
                {
                    OldCurrentSlide = Program.XML<MediaSlide>(Viewer.CurrentSlide);
                }

                double AutoAdvanceTime = Viewer.CurrentSlide.AutoAdvance / 1000.0;
                // A failed parse sets the value to 0, which clears the duration. Math.Abs turns
                // "-3" into 3 s. The cast truncates to whole milliseconds: "1.2345" stores 1234.
                double.TryParse(txtDuration.Text, out AutoAdvanceTime);
                AutoAdvanceTime = Math.Abs(AutoAdvanceTime);
                Viewer.CurrentSlide.AutoAdvance = (int)(AutoAdvanceTime * 1000);
                if (Viewer.CurrentSlide.AutoAdvance > 0)
                {
                    txtDuration.Text = (Viewer.CurrentSlide.AutoAdvance / 1000.0).ToString("0.0#");
                }
                else
                {
                    txtDuration.Text = "";
                }

                History.UpdateSlide(OldCurrentSlide, Program.XML<MediaSlide>(Viewer.CurrentSlide), Viewer.CurrentSlide.SlideGroup.Index, Viewer.CurrentSlide.Index);
                History.SetUndoPoint("Set Duration Time");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Pressing Enter commits the duration without leaving the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtDuration_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow pressing enter to commit the texbox state
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtDuration_Leave(sender, new System.EventArgs());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sizes the current and next previews to the screen aspect ratio, as large as the tab
        /// allows. Then it stacks the time slider, the panels and the caption around them and
        /// refreshes both previews at the new size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tabPlayback_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Resize the previews to fit the playback tab while keeping the screen aspect ratio
            try
            {
                // Space the previews do not use, taken from the current layout. With the designer
                // sizes, height is 410 - 2 x 163 = 84 and width is 383 - 210 = 173.
                int CurrentPicHeight = pnlNextPreview.Bottom - hostCurrentPreview.Height * 2;
                int CurrentPicWidth = pnlCurrentPreview.Right - hostCurrentPreview.Width;
                System.Drawing.Size NewSize = LiveMixApplication.Properties.Settings.Default.ScreenPixelSize;
                double AspectRatio = NewSize.Width / (double)NewSize.Height;
                // Width-first fit: a 742-wide tab less 173 gives 569 wide, and at 16:9 that is 320
                // high. Two previews (640) + 84 + a margin of 6 exceed a 622 height, so the height
                // becomes (622 - 84 - 6) / 2 = 266 and the width becomes 472.
                NewSize.Width = tabPlayback.ClientSize.Width - CurrentPicWidth;
                NewSize.Height = (int)(NewSize.Width / AspectRatio);
                if (NewSize.Height * 2 + CurrentPicHeight + tabPlayback.Margin.Vertical > tabPlayback.ClientSize.Height)
                {
                    // Height constrained
                    NewSize.Height = (tabPlayback.ClientSize.Height - CurrentPicHeight - tabPlayback.Margin.Vertical) / 2;
                    NewSize.Width = (int)(NewSize.Height * AspectRatio);
                }
                hostCurrentPreview.Size = NewSize;

                // Resize the group timer
                trkGroupTime.Top = hostCurrentPreview.Bottom;
                trkGroupTime.Width = hostCurrentPreview.Right - trkGroupTime.Left;
                lblGroupTime.Top = trkGroupTime.Top + (trkGroupTime.Height - lblGroupTime.Height) / 2;
                btnBackgroundPlay.Top = trkGroupTime.Top;
                btnBackgroundPause.Top = trkGroupTime.Top;

                // Resize the current preview panel to fit it all
                pnlCurrentPreview.Height = trkGroupTime.Bottom - pnlCurrentPreview.Top + pnlCurrentPreview.Margin.Vertical;
                pnlCurrentPreview.Width = hostCurrentPreview.Width + hostCurrentPreview.Margin.Horizontal;
                pnlNextPreview.Top = pnlCurrentPreview.Bottom + tabPlayback.Margin.Vertical;
                pnlNextPreview.Size = pnlCurrentPreview.Size;
                picNextPreview.Size = NewSize;
                lblBackgroundCaption.Top = picNextPreview.Bottom + tabPlayback.Margin.Vertical;
                lblNextBackground.Top = lblBackgroundCaption.Top;

                // Update the dependent preview images
                PlaybackControls_Refresh(sender, e);
                CurrentSlidePreview_Refresh(sender, e);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Empties the slide groups, resets history to a saved state, restarts the viewer and
        /// switches to the editor tab. It does not prompt or clear CurrentFile; New_Click runs
        /// CloseScript first, and that does both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NewScript()
        {
            // Resets the playlist list without prompting the use for save
            try
            {
                SlideGroupList.AllSlideGroups.Clear();

                // Close out the recent forks of history
                History.Updates.Clear();
                History.HistoryIdx = 0;
                History.SetSavePoint("New Script");

                this.ScriptView.RefreshView();
                Viewer.Begin();
                TabPages.SelectedTab = tabEdit;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void New_Click(object sender, System.EventArgs e)
        {
            // Close the current script and start a new one
            try
            {
                if (CloseScript())
                {
                    NewScript();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Asks for a path and saves in the native playlist format, the only filter offered. The
        /// dialog suggests the current name with that extension: "Service.pro4" becomes
        /// "Service.liveplaylist". Cancelling saves nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveAs_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Save the current script with a new filename
                SaveFileDialog SaveDlg = new SaveFileDialog();
                SaveDlg.Filter = "LiveMix Playlist Files (*.liveplaylist)|*.liveplaylist";
                SaveDlg.Title = "Save Script File As...";
                SaveDlg.InitialDirectory = Program.DecodeFilePath(LiveMixApplication.Properties.Settings.Default.LastScriptLocation);
                if (!string.IsNullOrEmpty(CurrentFile))
                {
                    SaveDlg.FileName = Path.GetFileNameWithoutExtension(CurrentFile) + ".liveplaylist";
                }
                if (SaveDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    SaveScript(SaveDlg.FileName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Saves in place only when the open file is already in the native playlist format. New or
        /// imported scripts go through Save As, so an imported file is not overwritten in a
        /// different format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Save_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(CurrentFile) && Path.GetExtension(CurrentFile).ToLower() == ".liveplaylist")
                {
                    // Save it to the current filename
                    SaveScript(CurrentFile);
                }
                else
                {
                    // Use the save as dialog, as it's either a new script, or a non-liveplaylist file
                    SaveAs_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Grabbing the background slider pauses the video and soundtrack. It turns on WPF
        /// scrubbing so seeking while paused shows frames, and it stops the position timer from
        /// moving the slider. With no background video this throws and is logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trkGroupTime_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pause the position updates and start scrubbing the screen when the user grabs the time slider
            try
            {
                btnBackgroundPause_Click(sender, e);
                Viewer.MediaViewer.CurrentBackgroundMovie.ScrubbingEnabled = true;
                isScrubbing = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Seeks the background video to the slider while it is held. The slider unit is one
        /// position-timer interval: at 100 ms, value 450 seeks to 45 s.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trkGroupTime_Scroll(object sender, System.EventArgs e)
        {
            // Update the display frame as the user moves the time slider
            try
            {
                if (isScrubbing)
                {
                    System.Windows.Controls.MediaElement mediaElement = Viewer.MediaViewer.CurrentBackgroundMovie;
                    if (mediaElement.NaturalDuration.HasTimeSpan)
                    {
                        // The maximum is recomputed from the video length on every scroll: a 90 s
                        // video at 100 ms per unit gives 900.
                        trkGroupTime.Maximum = (int)(mediaElement.NaturalDuration.TimeSpan.TotalSeconds * 1000.0 / tmrMediaPosition.Interval);

                        // Update the preview so the user can see what they're doing
                        mediaElement.Position = TimeSpan.FromSeconds(trkGroupTime.Value / (1000.0 / tmrMediaPosition.Interval));
                        // Lets the viewer repaint the sought frame while the slider is still held.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Applies the final slider position, turns scrubbing off and resumes the video and
        /// soundtrack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trkGroupTime_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Update the position and resume playing when the user lets go
            try
            {
                System.Windows.Controls.MediaElement mediaElement = Viewer.MediaViewer.CurrentBackgroundMovie;
                if (mediaElement.NaturalDuration.HasTimeSpan)
                {
                    trkGroupTime.Maximum = (int)(mediaElement.NaturalDuration.TimeSpan.TotalSeconds * 1000.0 / tmrMediaPosition.Interval);
                    // Update the preview so the user can see what they're doing
                    mediaElement.Position = TimeSpan.FromSeconds( trkGroupTime.Value / (1000.0 / tmrMediaPosition.Interval) );
                }
                isScrubbing = false;
                Viewer.MediaViewer.CurrentBackgroundMovie.ScrubbingEnabled = false;
                btnBackgroundPlay_Click(sender, e);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Periodic refresh, enabled from startup. The first part keeps the background slider in
        /// step with the video. The second describes the upcoming background and recolors the
        /// next-slide button. They use separate try blocks so a failure in one does not skip the
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrMediaPosition_Tick(object sender, System.EventArgs e)
        {
            // Update the time slider with the remaining position in the current video background
            try
            {
                if (!isScrubbing)
                {
                    bool DisableSlider = true;
                    if (Viewer.MediaViewer.CurrentBackgroundMovie != null)
                    {
                        System.Windows.Controls.MediaElement mediaElement = Viewer.MediaViewer.CurrentBackgroundMovie;
                        if (mediaElement.NaturalDuration.HasTimeSpan)
                        {
                            trkGroupTime.Maximum = (int)(mediaElement.NaturalDuration.TimeSpan.TotalSeconds * 1000.0 / tmrMediaPosition.Interval);
                            // If the slider is captured with the left button down (dragged without
                            // the scrubbing flag), the video follows the slider; otherwise the
                            // slider follows the video.
                            if (trkGroupTime.Capture && (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) != 0)
                            {
                                mediaElement.Position = TimeSpan.FromSeconds(trkGroupTime.Value / (1000.0 / tmrMediaPosition.Interval));
                            }
                            else
                            {
                                trkGroupTime.Value = (int)(mediaElement.Position.TotalSeconds * (1000.0 / tmrMediaPosition.Interval));
                            }
                            DisableSlider = false;
                        }
                    }
                    // No video, or one whose length is not yet known, parks the slider at 0 of
                    // 100.
                    if (DisableSlider)
                    {
                        trkGroupTime.Maximum = 100;
                        trkGroupTime.Value = 0;
                    }
                    // Repaints the slider right away instead of waiting for the next paint cycle.
                    trkGroupTime.Update();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            // Update the label describing the upcoming background
            try
            {
                // Caption cases for a video background. The same file as the current background
                // continues it; no preloaded player shows no preview; a download in progress shows
                // a percentage, so 0.425 shows "42.5%"; a loaded player shows its file name. Still
                // backgrounds show "Upcoming" and their name.
                if (Viewer.MediaViewer.NextSlide != null && Viewer.MediaViewer.NextSlide.Background != null && Viewer.MediaViewer.NextSlide.Background.OriginalImageFileName != null && Viewer.MediaViewer.NextSlide.Background.IsVideoFile())
                {
                    // The next slide continues the same video background as the current slide
                    if (Viewer.MediaViewer.CurrentSlide!= null && Viewer.MediaViewer.CurrentSlide.Background != null && Viewer.MediaViewer.CurrentSlide.Background.OriginalImageFileName == Viewer.MediaViewer.NextSlide.Background.OriginalImageFileName)
                    {
                        lblNextBackground.Text = "Continues " + Path.GetFileNameWithoutExtension(Viewer.MediaViewer.CurrentSlide.Background.OriginalImageFileName);
                    }
                    else if (Viewer.MediaViewer.NextBackgroundMovie == null)
                    {
                        lblNextBackground.Text = "(No preview)";
                    }
                    else if ((Viewer.MediaViewer.NextBackgroundMovie.DownloadProgress < 1) && (Viewer.MediaViewer.NextBackgroundMovie.DownloadProgress > 0))
                    {
                        lblNextBackground.Text = "Downloading " + Viewer.MediaViewer.NextBackgroundMovie.DownloadProgress.ToString("##0.#%");
                    }
                    else if (Viewer.MediaViewer.NextBackgroundMovie.IsLoaded && Viewer.MediaViewer.NextBackgroundMovie.Source != null)
                    {
                        lblNextBackground.Text = "Loaded " + Path.GetFileNameWithoutExtension(Viewer.MediaViewer.NextBackgroundMovie.Source.LocalPath);
                    }
                    else
                    {
                        lblNextBackground.Text = "(No preview)";
                    }
                }
                else if (Viewer.MediaViewer.NextSlide != null && Viewer.MediaViewer.NextSlide.Background != null && Viewer.MediaViewer.NextSlide.Background.OriginalImageFileName != null)
                {
                    lblNextBackground.Text = "Upcoming " + Path.GetFileNameWithoutExtension(Viewer.MediaViewer.NextSlide.Background.OriginalImageFileName);
                }
                else
                {
                    lblNextBackground.Text = "(No background)";
                }
                lblNextBackground.Update();

                // Update the color of the next slide button
                ScriptView.SetButtonColor(Viewer.NextSlide);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Resumes the background video and soundtrack. Play and pause buttons share one spot and
        /// swap visibility; nothing changes when there is no background video.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnBackgroundPlay_Click(object sender, System.EventArgs e)
        {
            // Play the background Videos
            try
            {
                if (Viewer.MediaViewer.CurrentBackgroundMovie != null)
                {
                    Viewer.MediaViewer.CurrentBackgroundMovie.Play();
                    Viewer.MediaViewer.CurrentSoundtrack?.Play();
                    btnBackgroundPause.Visible = true;
                    btnBackgroundPlay.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Pauses the background video and soundtrack and shows the play button in the same spot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnBackgroundPause_Click(object sender, System.EventArgs e)
        {
            // Pause the background Videos
            try
            {
                if (Viewer.MediaViewer.CurrentBackgroundMovie != null)
                {
                    Viewer.MediaViewer.CurrentBackgroundMovie.Pause();
                    Viewer.MediaViewer.CurrentSoundtrack?.Pause();
                    btnBackgroundPause.Visible = false;
                    btnBackgroundPlay.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Closing the preloaded player and assigning its source again makes it load the next
        /// slide's background from the start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetNextBackground(object sender, System.EventArgs e)
        {
            // Reset the next background to start playing from the beginning
            try
            {
                if (Viewer.MediaViewer.NextBackgroundMovie != null)
                {
                    Viewer.MediaViewer.NextBackgroundMovie.Close();
                    Viewer.MediaViewer.NextBackgroundMovie.Source = Viewer.NextSlide.Background.GetOriginalImageUri();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Changing tabs recolors the current and next slide buttons and then the remaining buttons
        /// in the script view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TabPages_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            try
            {
                // Ensure the current player slide buttons have the right colors
                ScriptView.SetButtonColor(Viewer.CurrentSlide);
                ScriptView.SetButtonColor(Viewer.NextSlide);
                ScriptView.SetButtonColors();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuHelpRegister_Click(object sender, System.EventArgs e)
        {
            // Show the Register dialog box
            try
            {
                RegisterDlg RegForm = new RegisterDlg();
                RegForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Opens the settings dialog. Afterwards the playback tab and editor lay out again, so
        /// changes such as the screen size are applied, since tabPlayback_Layout reads
        /// ScreenPixelSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuHelpAbout_Click(object sender, System.EventArgs e)
        {
            // Let the user modify the settings
            try
            {
                using (SettingsDlg Dlg = new SettingsDlg())
                {
                    Dlg.ShowDialog();
                }

                // Refresh the program so it shows the changes
                ScriptView.RefreshView();

                tabPlayback.PerformLayout();
                SlideEditor.PerformLayout();
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Undo_Click(object sender, System.EventArgs e)
        {
            // Undoes the current change
            try
            {
                History.Undo();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Redo_Click(object sender, System.EventArgs e)
        {
            // Redoes a previously rolled back change
            try
            {
                History.Redo();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Stores expanded mode and lays out the form again, so MainWindow_Layout applies the new
        /// script list width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuViewExpanded_Click(object sender, System.EventArgs e)
        {
            // Set the Script editor to expanded mode
            try
            {
                // Only the in-memory setting changes here; it is written to disk when settings are
                // next saved, at the latest when the form closes.
                LiveMixApplication.Properties.Settings.Default.CompactView = false;
                this.PerformLayout();
                ScriptView.RefreshView();
                ScriptView.Invalidate();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuViewCompact_Click(object sender, System.EventArgs e)
        {
            // Set the Script editor to compact mode
            try
            {
                LiveMixApplication.Properties.Settings.Default.CompactView = true;
                this.PerformLayout();
                ScriptView.RefreshView();
                ScriptView.Invalidate();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Applies the view mode on every form layout. The script list gets a fixed width: 600 in
        /// compact mode, 400 in expanded. The tab control starts after it and shrinks by the same
        /// amount, so its right edge stays put.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainWindow_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Update the user menu and resize the tab pages when the form is resized
            try
            {
                // Apply the expanded/compact view based on the user settings
                if (LiveMixApplication.Properties.Settings.Default.CompactView)
                {
                    // Example: a 372-wide script list gives a Diff of 228. The tabs move from x =
                    // 384 to 6 + 600 + 6 = 612 and lose 228 in width, so they keep a right edge of
                    // 1134.
                    int Diff = 600 - ScriptView.Width;
                    ScriptView.Width = 600;
                    TabPages.Left = ScriptView.Right + this.Padding.Horizontal;
                    TabPages.Width -= Diff;
                    mnuViewExpanded.Checked = false;
                    mnuViewCompact.Checked = true;
                }
                else
                {
                    int Diff = 400 - ScriptView.Width;
                    ScriptView.Width = 400;
                    TabPages.Left = ScriptView.Right + this.Padding.Horizontal;
                    TabPages.Width -= Diff;
                    mnuViewExpanded.Checked = true;
                    mnuViewCompact.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuHelpManual_Click(object sender, System.EventArgs e)
        {
            try
            {
                string ManualFile = System.IO.Path.Combine(Program.AppPath, @"ProgramHelpAndManual.pdf");
                Program.WriteAppLog(Program.LogMessageTypes.Information, "Opening User Manual: " + ManualFile);
                // Process.Start with a document path hands it to the shell's file association; a
                // missing file or no associated viewer throws and is logged.
                System.Diagnostics.Process.Start(ManualFile);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Installs a license file the user selects. Every existing license archive in the license
        /// folder is deleted first; a file that cannot be deleted is logged and the rest still go.
        /// The selected file is copied in, overwriting any file of the same name. Then registration
        /// opens if a valid license loads, and a message appears otherwise. Failures are shown in a
        /// message box rather than only logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuHelpLoadLicense_Click(object sender, System.EventArgs e)
        {
            // Prompt the user to manually locate a license file they've received by email for installing and registering the program
            try
            {
                OpenFileDialog Dlg = new OpenFileDialog();
                Dlg.Filter = "LiveMix License Files (*.LicenseFile.zip)|*.LicenseFile.zip|All Files (*.*)|*.*";
                Dlg.Title = "Locate License File...";
                Dlg.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                if (Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string ExtractedFileName = Path.Combine(Program.LicensePath, Path.GetFileName(Dlg.FileName));

                    // Remove and old licenses before installing this one
                    foreach (string OldFile in Directory.GetFiles(Program.LicensePath, "*.LicenseFile.zip"))
                    {
                        try
                        {
                            File.Delete(OldFile);
                        }
                        catch (Exception ex)
                        {
                            Program.WriteAppException(ex);
                        }
                    }

                    File.Copy(Dlg.FileName, ExtractedFileName, true);
                    if (LoadLicense())
                    {
                        // Drop right into the registration form so that the user can easily redeem the license
                        RegisterDlg RegForm = new RegisterDlg();
                        RegForm.ShowDialog(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The selected license file is not compatible with this version of LiveMix. Please request an upgrade license by contacting LiveMix technical support.");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Unable to load the license file. " + ex.Message);
            }
        }

        // Loads the local license file, if present
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool LoadLicense()
        {
            try
            {
                string[] Files = Directory.GetFiles(Program.LicensePath, "*.LicenseFile.txt");
                if (Files.Length == 0)
                {
                    return false;
                }

                License.LoadLicenseFile(Files[0]);
                return License.IsValid();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuHelpChangelog_Click(object sender, System.EventArgs e)
        {
            try
            {
                string ChangelogFile = System.IO.Path.Combine(Program.AppPath, @"ProgramChangelog.pdf");
                Program.WriteAppLog(Program.LogMessageTypes.Information, "Opening Changelog: " + ChangelogFile);
                System.Diagnostics.Process.Start(ChangelogFile);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mnuHelpBuyLicense_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Process.Start with a web address opens it in the default browser.
                System.Diagnostics.Process.Start("http://www.vendor-site.example/support/");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Toggles blackout on the viewer and restarts the 500 ms fade clock. A second click during
        /// a fade restarts the fade from its beginning in the new direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsMainBlackout_Click(object sender, System.EventArgs e)
        {
            // Activate the screen blackout effect
            try
            {
                if (Viewer.MediaViewer.BlackedOut)
                {
                    Viewer.MediaViewer.BlackedOut = false;
                    tsMainBlackout.CheckState = CheckState.Unchecked;
                }
                else
                {
                    Viewer.MediaViewer.BlackedOut = true;
                    tsMainBlackout.CheckState = CheckState.Checked;
                }

                blackoutStartTime = DateTime.Now;
                tmrBlackout.Enabled = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Steps the fade every 20 ms. Position runs from 0 to 100 over 500 ms, so at 250 ms it is
        /// 50. Fading out, the overlay opacity is 0.5 and the volume is (100 - 50) / 200 = 0.25.
        /// Fading in, these reverse, and volume returns to at most 0.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrBlackout_Tick(object sender, System.EventArgs e)
        {
            // Animates the black screen fade
            try
            {
                if (blackoutStartTime.HasValue)
                {
                    int BlackOutPos = (int)DateTime.Now.Subtract(blackoutStartTime.Value).TotalMilliseconds * 100 / 500;
                    if (BlackOutPos > 100)
                    {
                        BlackOutPos = 100;
                    }
                    if (Viewer.MediaViewer.BlackedOut)
                    {
                        Viewer.MediaViewer.Blackout.Opacity = BlackOutPos / 100.0;
                        if (Viewer.MediaViewer.CurrentBackgroundMovie != null)
                        {
                            Viewer.MediaViewer.CurrentBackgroundMovie.Volume = (100 - BlackOutPos) / 200.0;
                        }
                        if (Viewer.MediaViewer.CurrentSoundtrack != null)
                        {
                            Viewer.MediaViewer.CurrentSoundtrack.Volume = (100 - BlackOutPos) / 200.0;
                        }
                    }
                    else
                    {
                        Viewer.MediaViewer.Blackout.Opacity = 1 - BlackOutPos / 100.0;
                        if (Viewer.MediaViewer.CurrentBackgroundMovie != null)
                        {
                            Viewer.MediaViewer.CurrentBackgroundMovie.Volume = BlackOutPos / 200.0;
                        }
                        if (Viewer.MediaViewer.CurrentSoundtrack != null)
                        {
                            Viewer.MediaViewer.CurrentSoundtrack.Volume = BlackOutPos / 200.0;
                        }
                    }

                    // At full position the fade is over, so the timer stops and the start time is
                    // cleared.
                    if (BlackOutPos == 100)
                    {
                        blackoutStartTime = null;
                        tmrBlackout.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Converts elapsed time to transition progress: a 1000 ms transition at 300 ms gives 30,
        /// capped at 100. Setting the slider fires trkTransition_ValueChanged, which applies the
        /// progress and completes the transition at 100. A zero or negative time jumps straight to
        /// 100, which Take uses for instant transitions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrTransition_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (currentTransition != null)
                {
                    int Progress;
                    if (currentTransition.TransitionTime <= 0)
                    {
                        Progress = 100;
                    }
                    else
                    {
                        Progress = (int)DateTime.Now.Subtract(transitionStartTime).TotalMilliseconds * 100 / currentTransition.TransitionTime;
                    }
                    if (Progress > 100)
                    {
                        Progress = 100;
                    }
                    trkTransition.Value = Progress;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Stops the transition timer and swaps in the play button; the slider and the transition
        /// keep their current progress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTransitionPause_Click(object sender, System.EventArgs e)
        {
            // Pauses the playback transition animation
            try
            {
                tmrTransition.Enabled = false;
                btnTransitionPause.Visible = false;
                btnTransitionPlay.Visible = true;
                btnTransitionPlay.Enabled = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Restarts the transition animation from the slider's position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTransitionPlay_Click(object sender, System.EventArgs e)
        {
            // Starts the transition animation
            try
            {
                if (currentTransition != null)
                {
                    // The start time is moved back by the part already shown: a 1000 ms transition
                    // at 40 starts 400 ms ago, so the next tick continues at 40.
                    transitionStartTime = DateTime.Now.AddMilliseconds( - currentTransition.TransitionTime * trkTransition.Value / 100.0);
                }
                tmrTransition.Enabled = true;
                btnTransitionPlay.Visible = false;
                btnTransitionPause.Visible = true;
                btnTransitionPause.Enabled = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        // Start the auto advance timer and the soundtrack
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAutoAdvancePlay_Click(object sender, System.EventArgs e)
        {
            try
            {
                autoAdvanceDeadline = DateTime.Now;
                Program.WriteAppLog(LogLevelNumber.Minor, "Auto advance start = " + autoAdvanceDeadline.ToString("hh:mm:ss.ff"));
                autoAdvanceDeadline = autoAdvanceDeadline.AddMilliseconds(pausedRemainingTime);
                Program.WriteAppLog(LogLevelNumber.Minor, "Auto advance deadline = " + autoAdvanceDeadline.ToString("hh:mm:ss.ff"));
                if (Viewer.MediaViewer.CurrentSoundtrack != null)
                {
                    Viewer.MediaViewer.CurrentSoundtrack.Play();
                }
                tmrAutoAdvance.Enabled = true;
                btnAutoAdvancePause.Visible = true;
                btnAutoAdvancePause.Enabled = true;
                btnAutoAdvancePlay.Visible = false;
                btnAutoAdvancePlay.Enabled = false;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        // Pauses the auto advance timer and pauses the soundtrack
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAutoAdvancePause_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Viewer.MediaViewer.CurrentSoundtrack != null)
                {
                    Viewer.MediaViewer.CurrentSoundtrack.Pause();
                }

                pausedRemainingTime = (int)(autoAdvanceDeadline.Subtract(DateTime.Now).TotalMilliseconds);

                tmrAutoAdvance.Enabled = false;
                btnAutoAdvancePause.Visible = false;
                btnAutoAdvancePause.Enabled = false;
                btnAutoAdvancePlay.Visible = true;
                btnAutoAdvancePlay.Enabled = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Turns manual timing on from now; each later Take stores the time between takes as the
        /// shown slide's duration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTakeTiming_Click(object sender, System.EventArgs e)
        {
            // Set the current slide's main take time
            try
            {
                manualTimingStart = DateTime.Now;
                btnTakeTiming.Visible = false;
                btnClearTiming.Visible = true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// DateTime.MinValue turns manual timing off; btnTake_Click only records durations when the
        /// start is later than that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClearTiming_Click(object sender, System.EventArgs e)
        {
            // Reset the current slide's main take time
            try
            {
                manualTimingStart = DateTime.MinValue;
                btnTakeTiming.Visible = true;
                btnClearTiming.Visible = false;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Disposing the designer container releases the timers and the transition menu with the
        /// form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls and wires their events. The transition and blackout
        /// timers tick every 20 ms, and the media position timer starts enabled at the default
        /// interval. Play and pause buttons are stacked at the same spots so handlers switch them
        /// by visibility.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.btnTake = new System.Windows.Forms.Button();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRecentEmpty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewOutputFullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewExpanded = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewCompact = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpChangelog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpBuyLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpLoadLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrTransition = new System.Windows.Forms.Timer(this.components);
            this.tmrAutoAdvance = new System.Windows.Forms.Timer(this.components);
            this.grpNext = new System.Windows.Forms.GroupBox();
            this.trkTransition = new System.Windows.Forms.TrackBar();
            this.txtTransitionTime = new System.Windows.Forms.TextBox();
            this.lblTransitionTime = new System.Windows.Forms.Label();
            this.btnTransitionType = new System.Windows.Forms.Button();
            this.mnuTransition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnTransitionPlay = new System.Windows.Forms.Button();
            this.btnTransitionPause = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.TabPages = new System.Windows.Forms.TabControl();
            this.tabPlayback = new System.Windows.Forms.TabPage();
            this.tsTiming = new System.Windows.Forms.ToolStrip();
            this.btnTakeTiming = new System.Windows.Forms.ToolStripButton();
            this.btnClearTiming = new System.Windows.Forms.ToolStripButton();
            this.pnlNextPreview = new System.Windows.Forms.Panel();
            this.picNextPreview = new System.Windows.Forms.PictureBox();
            this.lblNextBackground = new System.Windows.Forms.Label();
            this.lblBackgroundCaption = new System.Windows.Forms.Label();
            this.grpDuration = new System.Windows.Forms.GroupBox();
            this.trkAutoAdvance = new System.Windows.Forms.TrackBar();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.btnAutoAdvancePlay = new System.Windows.Forms.Button();
            this.btnAutoAdvancePause = new System.Windows.Forms.Button();
            this.pnlCurrentPreview = new System.Windows.Forms.Panel();
            this.hostCurrentPreview = new System.Windows.Forms.Integration.ElementHost();
            this.currentPreviewCtrl = new PreviewCtrl();
            this.lblGroupTime = new System.Windows.Forms.Label();
            this.trkGroupTime = new System.Windows.Forms.TrackBar();
            this.btnBackgroundPlay = new System.Windows.Forms.Button();
            this.btnBackgroundPause = new System.Windows.Forms.Button();
            this.tabEdit = new System.Windows.Forms.TabPage();
            this.SlideEditor = new LiveMixApplication.SlideEditor();
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.tsEditNew = new System.Windows.Forms.ToolStripButton();
            this.tsEditOpen = new System.Windows.Forms.ToolStripButton();
            this.tsEditSave = new System.Windows.Forms.ToolStripButton();
            this.tsEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsEditCut = new System.Windows.Forms.ToolStripButton();
            this.tsEditCopy = new System.Windows.Forms.ToolStripButton();
            this.tsEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsEditPaste = new System.Windows.Forms.ToolStripButton();
            this.tsEditUndo = new System.Windows.Forms.ToolStripButton();
            this.tsEditRedo = new System.Windows.Forms.ToolStripButton();
            this.tmrMediaPosition = new System.Windows.Forms.Timer(this.components);
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsMainNew = new System.Windows.Forms.ToolStripButton();
            this.tsMainOpen = new System.Windows.Forms.ToolStripButton();
            this.tsMainSave = new System.Windows.Forms.ToolStripButton();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsMainSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMainUndo = new System.Windows.Forms.ToolStripButton();
            this.tsMainRedo = new System.Windows.Forms.ToolStripButton();
            this.tsMainSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMainBlackout = new System.Windows.Forms.ToolStripButton();
            this.tmrBlackout = new System.Windows.Forms.Timer(this.components);
            this.ScriptView = new LiveMixApplication.ScriptView();
            this.mnuMain.SuspendLayout();
            this.grpNext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkTransition)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.TabPages.SuspendLayout();
            this.tabPlayback.SuspendLayout();
            this.tsTiming.SuspendLayout();
            this.pnlNextPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNextPreview)).BeginInit();
            this.grpDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkAutoAdvance)).BeginInit();
            this.pnlCurrentPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGroupTime)).BeginInit();
            this.tabEdit.SuspendLayout();
            this.tsEdit.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTake
            // 
            this.btnTake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTake.BackgroundImage")));
            this.btnTake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTake.Location = new System.Drawing.Point(15, 6);
            this.btnTake.Name = "btnTake";
            this.btnTake.Size = new System.Drawing.Size(108, 108);
            this.btnTake.TabIndex = 0;
            this.btnTake.UseVisualStyleBackColor = false;
            this.btnTake.Click += new System.EventHandler(this.btnTake_Click);
            this.btnTake.Enter += new System.EventHandler(this.btnTake_Enter);
            this.btnTake.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnTake_KeyDown);
            this.btnTake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnTake_KeyPress);
            this.btnTake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnTake_KeyUp);
            this.btnTake.Leave += new System.EventHandler(this.btnTake_Leave);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuEdit,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(3, 3);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1045, 24);
            this.mnuMain.TabIndex = 1;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileRecent,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.mnuFileSeparator,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.Size = new System.Drawing.Size(136, 22);
            this.mnuFileNew.Text = "New";
            this.mnuFileNew.Click += new System.EventHandler(this.New_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.Size = new System.Drawing.Size(136, 22);
            this.mnuFileOpen.Text = "Open...";
            this.mnuFileOpen.Click += new System.EventHandler(this.Open_Click);
            // 
            // mnuFileRecent
            // 
            this.mnuFileRecent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileRecentEmpty});
            this.mnuFileRecent.Name = "mnuFileRecent";
            this.mnuFileRecent.Size = new System.Drawing.Size(136, 22);
            this.mnuFileRecent.Text = "Recent Files";
            this.mnuFileRecent.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuFileRecent_DropDownItemClicked);
            // 
            // mnuFileRecentEmpty
            // 
            this.mnuFileRecentEmpty.Name = "mnuFileRecentEmpty";
            this.mnuFileRecentEmpty.Size = new System.Drawing.Size(111, 22);
            this.mnuFileRecentEmpty.Text = "Empty";
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Size = new System.Drawing.Size(136, 22);
            this.mnuFileSave.Text = "Save";
            this.mnuFileSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.Size = new System.Drawing.Size(136, 22);
            this.mnuFileSaveAs.Text = "Save As...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.SaveAs_Click);
            // 
            // mnuFileSeparator
            // 
            this.mnuFileSeparator.Name = "mnuFileSeparator";
            this.mnuFileSeparator.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(136, 22);
            this.mnuFileExit.Text = "Exit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewOutput,
            this.mnuViewOutputFullscreen,
            this.mnuViewSeparator,
            this.mnuViewExpanded,
            this.mnuViewCompact});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 20);
            this.mnuView.Text = "View";
            // 
            // mnuViewOutput
            // 
            this.mnuViewOutput.Name = "mnuViewOutput";
            this.mnuViewOutput.Size = new System.Drawing.Size(169, 22);
            this.mnuViewOutput.Text = "Output";
            this.mnuViewOutput.Click += new System.EventHandler(this.mnuViewOutput_Click);
            // 
            // mnuViewOutputFullscreen
            // 
            this.mnuViewOutputFullscreen.Name = "mnuViewOutputFullscreen";
            this.mnuViewOutputFullscreen.Size = new System.Drawing.Size(169, 22);
            this.mnuViewOutputFullscreen.Text = "Output Fullscreen";
            this.mnuViewOutputFullscreen.Click += new System.EventHandler(this.mnuViewOutputFullscreen_Click);
            // 
            // mnuViewSeparator
            // 
            this.mnuViewSeparator.Name = "mnuViewSeparator";
            this.mnuViewSeparator.Size = new System.Drawing.Size(166, 6);
            // 
            // mnuViewExpanded
            // 
            this.mnuViewExpanded.Name = "mnuViewExpanded";
            this.mnuViewExpanded.Size = new System.Drawing.Size(169, 22);
            this.mnuViewExpanded.Text = "Expanded viewing";
            this.mnuViewExpanded.Click += new System.EventHandler(this.mnuViewExpanded_Click);
            // 
            // mnuViewCompact
            // 
            this.mnuViewCompact.Name = "mnuViewCompact";
            this.mnuViewCompact.Size = new System.Drawing.Size(169, 22);
            this.mnuViewCompact.Text = "Compact viewing";
            this.mnuViewCompact.Click += new System.EventHandler(this.mnuViewCompact_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(49, 20);
            this.mnuEdit.Text = "Edit";
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpManual,
            this.mnuHelpChangelog,
            this.mnuHelpAbout,
            this.mnuHelpBuyLicense,
            this.mnuHelpLoadLicense,
            this.mnuHelpRegister});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuHelpManual
            // 
            this.mnuHelpManual.Name = "mnuHelpManual";
            this.mnuHelpManual.Size = new System.Drawing.Size(165, 22);
            this.mnuHelpManual.Text = "User Manual";
            this.mnuHelpManual.Click += new System.EventHandler(this.mnuHelpManual_Click);
            // 
            // mnuHelpChangelog
            // 
            this.mnuHelpChangelog.Name = "mnuHelpChangelog";
            this.mnuHelpChangelog.Size = new System.Drawing.Size(165, 22);
            this.mnuHelpChangelog.Text = "Changelog";
            this.mnuHelpChangelog.Click += new System.EventHandler(this.mnuHelpChangelog_Click);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(165, 22);
            this.mnuHelpAbout.Text = "About LiveMix...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuHelpBuyLicense
            // 
            this.mnuHelpBuyLicense.Name = "mnuHelpBuyLicense";
            this.mnuHelpBuyLicense.Size = new System.Drawing.Size(165, 22);
            this.mnuHelpBuyLicense.Text = "Buy a License Online...";
            this.mnuHelpBuyLicense.Click += new System.EventHandler(this.mnuHelpBuyLicense_Click);
            // 
            // mnuHelpLoadLicense
            // 
            this.mnuHelpLoadLicense.Name = "mnuHelpLoadLicense";
            this.mnuHelpLoadLicense.Size = new System.Drawing.Size(165, 22);
            this.mnuHelpLoadLicense.Text = "Load License File...";
            this.mnuHelpLoadLicense.Click += new System.EventHandler(this.mnuHelpLoadLicense_Click);
            // 
            // mnuHelpRegister
            // 
            this.mnuHelpRegister.Name = "mnuHelpRegister";
            this.mnuHelpRegister.Size = new System.Drawing.Size(165, 22);
            this.mnuHelpRegister.Text = "Register Product...";
            this.mnuHelpRegister.Click += new System.EventHandler(this.mnuHelpRegister_Click);
            // 
            // tmrTransition
            // 
            this.tmrTransition.Interval = 20;
            this.tmrTransition.Tick += new System.EventHandler(this.tmrTransition_Tick);
            // 
            // tmrAutoAdvance
            // 
            this.tmrAutoAdvance.Tick += new System.EventHandler(this.tmrAutoAdvance_Tick);
            // 
            // grpNext
            // 
            this.grpNext.BackColor = System.Drawing.SystemColors.Control;
            this.grpNext.Controls.Add(this.trkTransition);
            this.grpNext.Controls.Add(this.txtTransitionTime);
            this.grpNext.Controls.Add(this.lblTransitionTime);
            this.grpNext.Controls.Add(this.btnTransitionType);
            this.grpNext.Controls.Add(this.btnTransitionPlay);
            this.grpNext.Controls.Add(this.btnTransitionPause);
            this.grpNext.Location = new System.Drawing.Point(9, 226);
            this.grpNext.Name = "grpNext";
            this.grpNext.Size = new System.Drawing.Size(151, 106);
            this.grpNext.TabIndex = 1;
            this.grpNext.TabStop = false;
            this.grpNext.Text = "Next";
            // 
            // trkTransition
            // 
            this.trkTransition.AutoSize = false;
            this.trkTransition.Enabled = false;
            this.trkTransition.Location = new System.Drawing.Point(39, 76);
            this.trkTransition.Margin = new System.Windows.Forms.Padding(0);
            this.trkTransition.Maximum = 100;
            this.trkTransition.Name = "trkTransition";
            this.trkTransition.Size = new System.Drawing.Size(106, 25);
            this.trkTransition.TabIndex = 4;
            this.trkTransition.TickFrequency = 0;
            this.trkTransition.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkTransition.ValueChanged += new System.EventHandler(this.trkTransition_ValueChanged);
            this.trkTransition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkTransition_MouseDown);
            this.trkTransition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkTransition_MouseUp);
            // 
            // txtTransitionTime
            // 
            this.txtTransitionTime.Enabled = false;
            this.txtTransitionTime.Location = new System.Drawing.Point(101, 49);
            this.txtTransitionTime.Name = "txtTransitionTime";
            this.txtTransitionTime.Size = new System.Drawing.Size(44, 20);
            this.txtTransitionTime.TabIndex = 2;
            this.txtTransitionTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransitionTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransitionTime_KeyPress);
            this.txtTransitionTime.Leave += new System.EventHandler(this.txtTransitionTime_Leave);
            // 
            // lblTransitionTime
            // 
            this.lblTransitionTime.AutoSize = true;
            this.lblTransitionTime.Enabled = false;
            this.lblTransitionTime.Location = new System.Drawing.Point(3, 52);
            this.lblTransitionTime.Name = "lblTransitionTime";
            this.lblTransitionTime.Size = new System.Drawing.Size(90, 13);
            this.lblTransitionTime.TabIndex = 1;
            this.lblTransitionTime.Text = "Transition Time:";
            // 
            // btnTransitionType
            // 
            this.btnTransitionType.AutoEllipsis = true;
            this.btnTransitionType.ContextMenuStrip = this.mnuTransition;
            this.btnTransitionType.Enabled = false;
            this.btnTransitionType.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnTransitionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransitionType.Image = ((System.Drawing.Image)(resources.GetObject("btnTransitionType.Image")));
            this.btnTransitionType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTransitionType.Location = new System.Drawing.Point(7, 20);
            this.btnTransitionType.Name = "btnTransitionType";
            this.btnTransitionType.Size = new System.Drawing.Size(138, 23);
            this.btnTransitionType.TabIndex = 0;
            this.btnTransitionType.Text = "Crossfade";
            this.btnTransitionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransitionType.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnTransitionType.UseVisualStyleBackColor = true;
            this.btnTransitionType.Click += new System.EventHandler(this.btnTransitionType_Click);
            // 
            // mnuTransition
            // 
            this.mnuTransition.Name = "mnuTransition";
            this.mnuTransition.Size = new System.Drawing.Size(61, 4);
            // 
            // btnTransitionPlay
            // 
            this.btnTransitionPlay.Enabled = false;
            this.btnTransitionPlay.FlatAppearance.BorderSize = 0;
            this.btnTransitionPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnTransitionPlay.Image")));
            this.btnTransitionPlay.Location = new System.Drawing.Point(12, 74);
            this.btnTransitionPlay.Name = "btnTransitionPlay";
            this.btnTransitionPlay.Size = new System.Drawing.Size(24, 24);
            this.btnTransitionPlay.TabIndex = 5;
            this.btnTransitionPlay.UseVisualStyleBackColor = true;
            this.btnTransitionPlay.Click += new System.EventHandler(this.btnTransitionPlay_Click);
            // 
            // btnTransitionPause
            // 
            this.btnTransitionPause.Enabled = false;
            this.btnTransitionPause.FlatAppearance.BorderSize = 0;
            this.btnTransitionPause.Image = ((System.Drawing.Image)(resources.GetObject("btnTransitionPause.Image")));
            this.btnTransitionPause.Location = new System.Drawing.Point(12, 74);
            this.btnTransitionPause.Name = "btnTransitionPause";
            this.btnTransitionPause.Size = new System.Drawing.Size(24, 24);
            this.btnTransitionPause.TabIndex = 3;
            this.btnTransitionPause.UseVisualStyleBackColor = true;
            this.btnTransitionPause.Visible = false;
            this.btnTransitionPause.Click += new System.EventHandler(this.btnTransitionPause_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip.Location = new System.Drawing.Point(3, 709);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1045, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "Ready";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // TabPages
            // 
            this.TabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabPages.Controls.Add(this.tabPlayback);
            this.TabPages.Controls.Add(this.tabEdit);
            this.TabPages.Location = new System.Drawing.Point(384, 58);
            this.TabPages.Name = "TabPages";
            this.TabPages.SelectedIndex = 0;
            this.TabPages.Size = new System.Drawing.Size(750, 648);
            this.TabPages.TabIndex = 4;
            this.TabPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabPages_Selected);
            // 
            // tabPlayback
            // 
            this.tabPlayback.BackColor = System.Drawing.SystemColors.Control;
            this.tabPlayback.Controls.Add(this.tsTiming);
            this.tabPlayback.Controls.Add(this.pnlNextPreview);
            this.tabPlayback.Controls.Add(this.grpDuration);
            this.tabPlayback.Controls.Add(this.pnlCurrentPreview);
            this.tabPlayback.Controls.Add(this.btnTake);
            this.tabPlayback.Controls.Add(this.grpNext);
            this.tabPlayback.Location = new System.Drawing.Point(4, 22);
            this.tabPlayback.Name = "tabPlayback";
            this.tabPlayback.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlayback.Size = new System.Drawing.Size(742, 622);
            this.tabPlayback.TabIndex = 0;
            this.tabPlayback.Text = "Preview";
            this.tabPlayback.Layout += new System.Windows.Forms.LayoutEventHandler(this.tabPlayback_Layout);
            // 
            // tsTiming
            // 
            this.tsTiming.Dock = System.Windows.Forms.DockStyle.None;
            this.tsTiming.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTiming.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTakeTiming,
            this.btnClearTiming});
            this.tsTiming.Location = new System.Drawing.Point(15, 121);
            this.tsTiming.Name = "tsTiming";
            this.tsTiming.Size = new System.Drawing.Size(108, 25);
            this.tsTiming.TabIndex = 9;
            this.tsTiming.Text = "tsTiming";
            // 
            // btnTakeTiming
            // 
            this.btnTakeTiming.Image = ((System.Drawing.Image)(resources.GetObject("btnTakeTiming.Image")));
            this.btnTakeTiming.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTakeTiming.Name = "btnTakeTiming";
            this.btnTakeTiming.Size = new System.Drawing.Size(105, 22);
            this.btnTakeTiming.Text = "Take Timing";
            this.btnTakeTiming.ToolTipText = "Sets a manual advance time for the current slide. The next take action will start" +
                " playback.";
            this.btnTakeTiming.Click += new System.EventHandler(this.btnTakeTiming_Click);
            // 
            // btnClearTiming
            // 
            this.btnClearTiming.BackColor = System.Drawing.Color.DarkRed;
            this.btnClearTiming.ForeColor = System.Drawing.Color.White;
            this.btnClearTiming.Image = ((System.Drawing.Image)(resources.GetObject("btnClearTiming.Image")));
            this.btnClearTiming.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearTiming.Name = "btnClearTiming";
            this.btnClearTiming.Size = new System.Drawing.Size(108, 22);
            this.btnClearTiming.Text = "Clear Timing";
            this.btnClearTiming.Visible = false;
            this.btnClearTiming.Click += new System.EventHandler(this.btnClearTiming_Click);
            // 
            // pnlNextPreview
            // 
            this.pnlNextPreview.BackColor = System.Drawing.Color.SpringGreen;
            this.pnlNextPreview.Controls.Add(this.picNextPreview);
            this.pnlNextPreview.Controls.Add(this.lblNextBackground);
            this.pnlNextPreview.Controls.Add(this.lblBackgroundCaption);
            this.pnlNextPreview.Location = new System.Drawing.Point(166, 211);
            this.pnlNextPreview.Name = "pnlNextPreview";
            this.pnlNextPreview.Size = new System.Drawing.Size(217, 199);
            this.pnlNextPreview.TabIndex = 3;
            // 
            // picNextPreview
            // 
            this.picNextPreview.BackColor = System.Drawing.Color.Black;
            this.picNextPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picNextPreview.Location = new System.Drawing.Point(4, 3);
            this.picNextPreview.Name = "picNextPreview";
            this.picNextPreview.Size = new System.Drawing.Size(210, 170);
            this.picNextPreview.TabIndex = 1;
            this.picNextPreview.TabStop = false;
            // 
            // lblNextBackground
            // 
            this.lblNextBackground.AutoSize = true;
            this.lblNextBackground.Location = new System.Drawing.Point(64, 177);
            this.lblNextBackground.Name = "lblNextBackground";
            this.lblNextBackground.Size = new System.Drawing.Size(37, 13);
            this.lblNextBackground.TabIndex = 1;
            this.lblNextBackground.Text = "None";
            // 
            // lblBackgroundCaption
            // 
            this.lblBackgroundCaption.AutoSize = true;
            this.lblBackgroundCaption.Location = new System.Drawing.Point(3, 177);
            this.lblBackgroundCaption.Name = "lblBackgroundCaption";
            this.lblBackgroundCaption.Size = new System.Drawing.Size(55, 13);
            this.lblBackgroundCaption.TabIndex = 0;
            this.lblBackgroundCaption.Text = "Background";
            // 
            // grpDuration
            // 
            this.grpDuration.BackColor = System.Drawing.SystemColors.Control;
            this.grpDuration.Controls.Add(this.trkAutoAdvance);
            this.grpDuration.Controls.Add(this.txtDuration);
            this.grpDuration.Controls.Add(this.lblDuration);
            this.grpDuration.Controls.Add(this.btnAutoAdvancePlay);
            this.grpDuration.Controls.Add(this.btnAutoAdvancePause);
            this.grpDuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpDuration.Location = new System.Drawing.Point(9, 149);
            this.grpDuration.Name = "grpDuration";
            this.grpDuration.Size = new System.Drawing.Size(151, 71);
            this.grpDuration.TabIndex = 2;
            this.grpDuration.TabStop = false;
            this.grpDuration.Text = "Slide Duration - Main";
            // 
            // trkAutoAdvance
            // 
            this.trkAutoAdvance.AutoSize = false;
            this.trkAutoAdvance.Enabled = false;
            this.trkAutoAdvance.Location = new System.Drawing.Point(39, 40);
            this.trkAutoAdvance.Margin = new System.Windows.Forms.Padding(0);
            this.trkAutoAdvance.Maximum = 100;
            this.trkAutoAdvance.Name = "trkAutoAdvance";
            this.trkAutoAdvance.Size = new System.Drawing.Size(107, 25);
            this.trkAutoAdvance.TabIndex = 3;
            this.trkAutoAdvance.TickFrequency = 0;
            this.trkAutoAdvance.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // txtDuration
            // 
            this.txtDuration.Enabled = false;
            this.txtDuration.Location = new System.Drawing.Point(102, 13);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new System.Drawing.Size(44, 20);
            this.txtDuration.TabIndex = 1;
            this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDuration_KeyPress);
            this.txtDuration.Leave += new System.EventHandler(this.txtDuration_Leave);
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Enabled = false;
            this.lblDuration.Location = new System.Drawing.Point(4, 16);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(52, 13);
            this.lblDuration.TabIndex = 0;
            this.lblDuration.Text = "Duration:";
            // 
            // btnAutoAdvancePlay
            // 
            this.btnAutoAdvancePlay.Enabled = false;
            this.btnAutoAdvancePlay.FlatAppearance.BorderSize = 0;
            this.btnAutoAdvancePlay.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoAdvancePlay.Image")));
            this.btnAutoAdvancePlay.Location = new System.Drawing.Point(12, 39);
            this.btnAutoAdvancePlay.Name = "btnAutoAdvancePlay";
            this.btnAutoAdvancePlay.Size = new System.Drawing.Size(24, 24);
            this.btnAutoAdvancePlay.TabIndex = 6;
            this.btnAutoAdvancePlay.UseVisualStyleBackColor = true;
            this.btnAutoAdvancePlay.Click += new System.EventHandler(this.btnAutoAdvancePlay_Click);
            // 
            // btnAutoAdvancePause
            // 
            this.btnAutoAdvancePause.Enabled = false;
            this.btnAutoAdvancePause.FlatAppearance.BorderSize = 0;
            this.btnAutoAdvancePause.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoAdvancePause.Image")));
            this.btnAutoAdvancePause.Location = new System.Drawing.Point(12, 39);
            this.btnAutoAdvancePause.Name = "btnAutoAdvancePause";
            this.btnAutoAdvancePause.Size = new System.Drawing.Size(24, 24);
            this.btnAutoAdvancePause.TabIndex = 2;
            this.btnAutoAdvancePause.UseVisualStyleBackColor = true;
            this.btnAutoAdvancePause.Visible = false;
            this.btnAutoAdvancePause.Click += new System.EventHandler(this.btnAutoAdvancePause_Click);
            // 
            // pnlCurrentPreview
            // 
            this.pnlCurrentPreview.BackColor = System.Drawing.Color.Salmon;
            this.pnlCurrentPreview.Controls.Add(this.hostCurrentPreview);
            this.pnlCurrentPreview.Controls.Add(this.lblGroupTime);
            this.pnlCurrentPreview.Controls.Add(this.trkGroupTime);
            this.pnlCurrentPreview.Controls.Add(this.btnBackgroundPlay);
            this.pnlCurrentPreview.Controls.Add(this.btnBackgroundPause);
            this.pnlCurrentPreview.ForeColor = System.Drawing.Color.White;
            this.pnlCurrentPreview.Location = new System.Drawing.Point(166, 6);
            this.pnlCurrentPreview.Name = "pnlCurrentPreview";
            this.pnlCurrentPreview.Size = new System.Drawing.Size(217, 199);
            this.pnlCurrentPreview.TabIndex = 8;
            // 
            // hostCurrentPreview
            // 
            this.hostCurrentPreview.BackColor = System.Drawing.Color.Black;
            this.hostCurrentPreview.Location = new System.Drawing.Point(3, 3);
            this.hostCurrentPreview.Name = "hostCurrentPreview";
            this.hostCurrentPreview.Size = new System.Drawing.Size(210, 163);
            this.hostCurrentPreview.TabIndex = 0;
            this.hostCurrentPreview.Child = this.currentPreviewCtrl;
            // 
            // lblGroupTime
            // 
            this.lblGroupTime.AutoSize = true;
            this.lblGroupTime.Location = new System.Drawing.Point(3, 175);
            this.lblGroupTime.Name = "lblGroupTime";
            this.lblGroupTime.Size = new System.Drawing.Size(67, 13);
            this.lblGroupTime.TabIndex = 1;
            this.lblGroupTime.Text = "Group Time:";
            // 
            // trkGroupTime
            // 
            this.trkGroupTime.AutoSize = false;
            this.trkGroupTime.Location = new System.Drawing.Point(92, 173);
            this.trkGroupTime.Margin = new System.Windows.Forms.Padding(0);
            this.trkGroupTime.Maximum = 100;
            this.trkGroupTime.Name = "trkGroupTime";
            this.trkGroupTime.Size = new System.Drawing.Size(126, 25);
            this.trkGroupTime.TabIndex = 3;
            this.trkGroupTime.TickFrequency = 0;
            this.trkGroupTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkGroupTime.Scroll += new System.EventHandler(this.trkGroupTime_Scroll);
            this.trkGroupTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkGroupTime_MouseDown);
            this.trkGroupTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkGroupTime_MouseUp);
            // 
            // btnBackgroundPlay
            // 
            this.btnBackgroundPlay.FlatAppearance.BorderSize = 0;
            this.btnBackgroundPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackgroundPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnBackgroundPlay.Image")));
            this.btnBackgroundPlay.Location = new System.Drawing.Point(71, 169);
            this.btnBackgroundPlay.Name = "btnBackgroundPlay";
            this.btnBackgroundPlay.Size = new System.Drawing.Size(24, 24);
            this.btnBackgroundPlay.TabIndex = 2;
            this.btnBackgroundPlay.UseVisualStyleBackColor = true;
            this.btnBackgroundPlay.Visible = false;
            this.btnBackgroundPlay.Click += new System.EventHandler(this.btnBackgroundPlay_Click);
            // 
            // btnBackgroundPause
            // 
            this.btnBackgroundPause.FlatAppearance.BorderSize = 0;
            this.btnBackgroundPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackgroundPause.Image = ((System.Drawing.Image)(resources.GetObject("btnBackgroundPause.Image")));
            this.btnBackgroundPause.Location = new System.Drawing.Point(71, 169);
            this.btnBackgroundPause.Name = "btnBackgroundPause";
            this.btnBackgroundPause.Size = new System.Drawing.Size(24, 24);
            this.btnBackgroundPause.TabIndex = 6;
            this.btnBackgroundPause.UseVisualStyleBackColor = true;
            this.btnBackgroundPause.Click += new System.EventHandler(this.btnBackgroundPause_Click);
            // 
            // tabEdit
            // 
            this.tabEdit.BackColor = System.Drawing.SystemColors.Control;
            this.tabEdit.Controls.Add(this.SlideEditor);
            this.tabEdit.Controls.Add(this.tsEdit);
            this.tabEdit.Location = new System.Drawing.Point(4, 22);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tabEdit.Size = new System.Drawing.Size(742, 622);
            this.tabEdit.TabIndex = 1;
            this.tabEdit.Text = "Content Editor";
            // 
            // SlideEditor
            // 
            this.SlideEditor.CurrentEditSlide = null;
            this.SlideEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SlideEditor.Location = new System.Drawing.Point(3, 3);
            this.SlideEditor.Name = "SlideEditor";
            this.SlideEditor.Size = new System.Drawing.Size(736, 616);
            this.SlideEditor.TabIndex = 10;
            // 
            // tsEdit
            // 
            this.tsEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsEditNew,
            this.tsEditOpen,
            this.tsEditSave,
            this.tsEditSeparator1,
            this.tsEditCut,
            this.tsEditCopy,
            this.tsEditSeparator2,
            this.tsEditPaste,
            this.tsEditUndo,
            this.tsEditRedo});
            this.tsEdit.Location = new System.Drawing.Point(6, 7);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.Size = new System.Drawing.Size(199, 25);
            this.tsEdit.TabIndex = 9;
            this.tsEdit.Text = "tsEdit";
            this.tsEdit.Visible = false;
            // 
            // tsEditNew
            // 
            this.tsEditNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditNew.Image = ((System.Drawing.Image)(resources.GetObject("tsEditNew.Image")));
            this.tsEditNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditNew.Name = "tsEditNew";
            this.tsEditNew.Size = new System.Drawing.Size(23, 22);
            this.tsEditNew.Text = "New";
            // 
            // tsEditOpen
            // 
            this.tsEditOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsEditOpen.Image")));
            this.tsEditOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditOpen.Name = "tsEditOpen";
            this.tsEditOpen.Size = new System.Drawing.Size(23, 22);
            this.tsEditOpen.Text = "Open";
            // 
            // tsEditSave
            // 
            this.tsEditSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditSave.Image = ((System.Drawing.Image)(resources.GetObject("tsEditSave.Image")));
            this.tsEditSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditSave.Name = "tsEditSave";
            this.tsEditSave.Size = new System.Drawing.Size(23, 22);
            this.tsEditSave.Text = "Save";
            // 
            // tsEditSeparator1
            // 
            this.tsEditSeparator1.Name = "tsEditSeparator1";
            this.tsEditSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsEditCut
            // 
            this.tsEditCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditCut.Image = ((System.Drawing.Image)(resources.GetObject("tsEditCut.Image")));
            this.tsEditCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditCut.Name = "tsEditCut";
            this.tsEditCut.Size = new System.Drawing.Size(23, 22);
            this.tsEditCut.Text = "Cut";
            // 
            // tsEditCopy
            // 
            this.tsEditCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsEditCopy.Image")));
            this.tsEditCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditCopy.Name = "tsEditCopy";
            this.tsEditCopy.Size = new System.Drawing.Size(23, 22);
            this.tsEditCopy.Text = "Copy";
            // 
            // tsEditSeparator2
            // 
            this.tsEditSeparator2.Name = "tsEditSeparator2";
            this.tsEditSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsEditPaste
            // 
            this.tsEditPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsEditPaste.Image")));
            this.tsEditPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditPaste.Name = "tsEditPaste";
            this.tsEditPaste.Size = new System.Drawing.Size(23, 22);
            this.tsEditPaste.Text = "Paste";
            // 
            // tsEditUndo
            // 
            this.tsEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsEditUndo.Image")));
            this.tsEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditUndo.Name = "tsEditUndo";
            this.tsEditUndo.Size = new System.Drawing.Size(23, 22);
            this.tsEditUndo.Text = "Undo";
            // 
            // tsEditRedo
            // 
            this.tsEditRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("tsEditRedo.Image")));
            this.tsEditRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditRedo.Name = "tsEditRedo";
            this.tsEditRedo.Size = new System.Drawing.Size(23, 22);
            this.tsEditRedo.Text = "Redo";
            // 
            // tmrMediaPosition
            // 
            this.tmrMediaPosition.Enabled = true;
            this.tmrMediaPosition.Tick += new System.EventHandler(this.tmrMediaPosition_Tick);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMainNew,
            this.tsMainOpen,
            this.tsMainSave,
            this.ProgressBar,
            this.tsMainSeparator1,
            this.tsMainUndo,
            this.tsMainRedo,
            this.tsMainSeparator2,
            this.tsMainBlackout});
            this.tsMain.Location = new System.Drawing.Point(3, 27);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1045, 25);
            this.tsMain.TabIndex = 2;
            this.tsMain.Text = "tsMain";
            // 
            // tsMainNew
            // 
            this.tsMainNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMainNew.Image = ((System.Drawing.Image)(resources.GetObject("tsMainNew.Image")));
            this.tsMainNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMainNew.Name = "tsMainNew";
            this.tsMainNew.Size = new System.Drawing.Size(23, 22);
            this.tsMainNew.Text = "New";
            this.tsMainNew.Click += new System.EventHandler(this.New_Click);
            // 
            // tsMainOpen
            // 
            this.tsMainOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMainOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsMainOpen.Image")));
            this.tsMainOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMainOpen.Name = "tsMainOpen";
            this.tsMainOpen.Size = new System.Drawing.Size(23, 22);
            this.tsMainOpen.Text = "Open";
            this.tsMainOpen.Click += new System.EventHandler(this.Open_Click);
            // 
            // tsMainSave
            // 
            this.tsMainSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMainSave.Image = ((System.Drawing.Image)(resources.GetObject("tsMainSave.Image")));
            this.tsMainSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMainSave.Name = "tsMainSave";
            this.tsMainSave.Size = new System.Drawing.Size(23, 22);
            this.tsMainSave.Text = "Save";
            this.tsMainSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(150, 22);
            this.ProgressBar.Step = 1;
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar.Visible = false;
            // 
            // tsMainSeparator1
            // 
            this.tsMainSeparator1.Name = "tsMainSeparator1";
            this.tsMainSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsMainUndo
            // 
            this.tsMainUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMainUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsMainUndo.Image")));
            this.tsMainUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMainUndo.Name = "tsMainUndo";
            this.tsMainUndo.Size = new System.Drawing.Size(23, 22);
            this.tsMainUndo.Text = "Undo";
            this.tsMainUndo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // tsMainRedo
            // 
            this.tsMainRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMainRedo.Image = ((System.Drawing.Image)(resources.GetObject("tsMainRedo.Image")));
            this.tsMainRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMainRedo.Name = "tsMainRedo";
            this.tsMainRedo.Size = new System.Drawing.Size(23, 22);
            this.tsMainRedo.Text = "Redo";
            this.tsMainRedo.Click += new System.EventHandler(this.Redo_Click);
            // 
            // tsMainSeparator2
            // 
            this.tsMainSeparator2.Name = "tsMainSeparator2";
            this.tsMainSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsMainBlackout
            // 
            this.tsMainBlackout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMainBlackout.Image = ((System.Drawing.Image)(resources.GetObject("tsMainBlackout.Image")));
            this.tsMainBlackout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMainBlackout.Name = "tsMainBlackout";
            this.tsMainBlackout.Size = new System.Drawing.Size(23, 22);
            this.tsMainBlackout.Text = "Fade to black";
            this.tsMainBlackout.Click += new System.EventHandler(this.tsMainBlackout_Click);
            // 
            // tmrBlackout
            // 
            this.tmrBlackout.Interval = 20;
            this.tmrBlackout.Tick += new System.EventHandler(this.tmrBlackout_Tick);
            // 
            // ScriptView
            // 
            this.ScriptView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ScriptView.AutoScroll = true;
            this.ScriptView.FocusedItem = null;
            this.ScriptView.Location = new System.Drawing.Point(6, 58);
            this.ScriptView.Name = "ScriptView";
            this.ScriptView.Size = new System.Drawing.Size(372, 648);
            this.ScriptView.TabIndex = 3;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 734);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.TabPages);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.ScriptView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(800, 700);
            this.Name = "MainWindow";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "LiveMix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainWindow_Layout);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.grpNext.ResumeLayout(false);
            this.grpNext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkTransition)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.TabPages.ResumeLayout(false);
            this.tabPlayback.ResumeLayout(false);
            this.tabPlayback.PerformLayout();
            this.tsTiming.ResumeLayout(false);
            this.tsTiming.PerformLayout();
            this.pnlNextPreview.ResumeLayout(false);
            this.pnlNextPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNextPreview)).EndInit();
            this.grpDuration.ResumeLayout(false);
            this.grpDuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkAutoAdvance)).EndInit();
            this.pnlCurrentPreview.ResumeLayout(false);
            this.pnlCurrentPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGroupTime)).EndInit();
            this.tabEdit.ResumeLayout(false);
            this.tabEdit.PerformLayout();
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
