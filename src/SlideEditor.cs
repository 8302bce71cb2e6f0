/*
 * Edits one MediaSlide on screen. The slide's composite thumbnail is drawn in imgSlide,
 * letterboxed to the slide's aspect ratio, and a transparent RenderSlide over it holds one
 * bordered Panel for each RenderBlock, scaled from slide pixels to preview pixels. Clicking a
 * panel forwards the mouse to the RenderSlide, applies the edit in progress and puts a new
 * RichTextBox into that panel loaded with the block's RTF. The toolbar mirrors and changes that
 * box's selection. Setting CurrentEditSlide, a change of the viewer's next slide, a layout pass or
 * the slide's own SlideUpdated event all rebuild the preview through SetupEditor. The edit box's
 * parent panel, whose Tag is the block, is the shared record of which block is in edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OfficePickers.ColorPicker;
using LiveMixApplication.Properties;

namespace LiveMixApplication
{
    public partial class SlideEditor : UserControl
    {
        /// <summary>
        /// Backing field of CurrentEditSlide; the setter moves the SlideUpdated subscription along
        /// with it.
        /// </summary>
        MediaSlide _currentEditSlide;

        /// <summary>
        /// Recreated by every SetupEditor call. Its child panels are the block overlays, each
        /// tagged with its RenderBlock.
        /// </summary>
        RenderSlide slideDisplay;
        /// <summary>
        /// True while RefreshRTBSelectionSettings writes the selection's font into the toolbar, so
        /// the change handlers those writes fire do not apply a font back to the text. It also
        /// makes SlideEditor_Layout return early.
        /// </summary>
        bool noEvents;
        bool AllowEvents;

        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private RichTextBox rtbEditBlock;
        private ToolStripColorPicker toolStripColorPicker1;
        private Label label1;
        private ToolStripButton toolStripButton6;
        private Button btnAddAudio;
        private TextBox textBox1;
        private Label label2;
        private ComboBox comboBox1;
        private CheckBox checkBox1;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;
        private Label label5;
        private TextBox textBox5;
        private Label label6;
        private TextBox textBox6;
        private Label label7;
        private TextBox textBox7;
        private Label label8;
        private TextBox textBox8;
        private Label label9;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private Label label10;
        private Label label11;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private Button button2;
        private TextBox textBox9;
        private CheckBox checkBox2;
        private GroupBox groupBox1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private ComboBoxColorPicker comboBoxColorPicker1;
        public TabControl tabProperties;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem23;
        private ToolStripMenuItem toolStripMenuItem24;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem26;
        private ToolStripMenuItem toolStripMenuItem27;
        private ToolStripMenuItem toolStripMenuItem28;
        private ToolStripMenuItem toolStripMenuItem29;
        private ToolStripMenuItem toolStripMenuItem30;
        private ToolStripMenuItem toolStripMenuItem31;
        private ToolStripMenuItem toolStripMenuItem32;
        public TabPage tabInfo;
        private ToolStripMenuItem toolStripMenuItem33;
        private ToolStripMenuItem toolStripMenuItem34;
        private ToolStripMenuItem toolStripMenuItem35;
        private Label label12;
        private GroupBox groupBox2;
        private TextBox textBox10;
        private Label label13;
        private TextBox textBox11;
        private Label label14;
        private TextBox textBox12;
        private Label label15;
        private TextBox textBox13;
        private Label label16;
        private ToolStripButton toolStripButton7;
        private CheckBox checkBox3;
        private TextBox textBox14;
        private Label label17;
        private TextBox textBox15;
        private Label label18;
        private CheckBox checkBox4;
        private TextBox textBox16;
        private Label label19;
        private Label label20;
        private Button button3;
        private TextBox textBox17;
        private TextBox textBox18;
        private Label label21;
        private Button cmTransition;
        private Label label22;

        /// <summary>
        /// The slide shown and edited. Assigning a slide moves the update subscription to it, and
        /// rebuilds the editor only while the control is visible.
        /// </summary>
        public MediaSlide CurrentEditSlide
        {
            get
            {
                return _currentEditSlide;
            }
            set
            {
                try
                {
                    // Assigning the slide already in edit leaves the subscription and the preview
                    // untouched.
                    if (value == _currentEditSlide) return;

                    // The old slide is unhooked before the field changes, so its updates no longer
                    // rebuild an editor that shows another slide.
                    if (_currentEditSlide != null) _currentEditSlide.SlideUpdated -= CurrentEditSlide_SlideUpdated;

                    _currentEditSlide = value;

                    // While hidden, only the field and the subscription change. The preview keeps
                    // its old content until SetupEditor runs again.
                    if (Visible)
                    {

                        // The panels are built first. The slide tab is then selected, the toolbar
                        // is refreshed from the edit box, and finally the property tabs are
                        // updated for the new slide.
                        SetupEditor();
                        tabProperties.SelectedTab = slideTab;
                        CurrentEditSlide_Changed(CurrentEditSlide, new EventArgs());
                        UpdatePropertyTabs();
                    }

                    if (_currentEditSlide != null) _currentEditSlide.SlideUpdated += CurrentEditSlide_SlideUpdated;
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so a bad slide does not break the
                    // caller that assigned it.
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Keeps the editor on whichever slide the viewer reports as its next one.
        /// </summary>
        void Viewer_NextSlideChanged(object sender, EventArgs e)
        {
            try
            {
                this.CurrentEditSlide = MainWindow.Viewer.NextSlide;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        public SlideEditor()
        {
            InitializeComponent();
            InitializeEditControls();

            // Until a block is selected, the edit box is the designer's empty one, which belongs
            // to no block.
            rtbEditBlock = emptyContentTextBox;

            // The transition button shares the main window's transition menu, but only when a main
            // window already exists.
            if (MainWindow.TheMainWindow != null) cmTransition.ContextMenuStrip = MainWindow.TheMainWindow.mnuTransition;

            // Every installed font family name goes into the font list as a string. UpdateRTBFont
            // builds a Font from that string.
            System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();

            foreach (FontFamily f in fonts.Families)
            {
                fontComboBox.Items.Add(f.Name);
            }

            // Subscribed once per editor, so the editor follows the viewer from construction on.
            if (MainWindow.Viewer != null)
            {
                MainWindow.Viewer.NextSlideChanged += Viewer_NextSlideChanged;
            }
        }

        /// <summary>
        /// Rebuilds the whole preview for CurrentEditSlide: the thumbnail, a new RenderSlide sized
        /// to the slide's aspect ratio, and one panel for each block. The property tabs are not
        /// touched here.
        /// </summary>
        public void SetupEditor()
        {
            try
            {
                // With no main window, a hidden preview or a minimised main window, the method
                // returns before any image or control is built.
                if (MainWindow.TheMainWindow == null) return;
                if (imgSlide.Visible == false) return;
                if (MainWindow.TheMainWindow.WindowState == FormWindowState.Minimized) return;

                // With no slide, the shared blank image is shown. The previous thumbnail is
                // disposed unless it was that same shared image.
                if (CurrentEditSlide == null)
                {
                    Image oldPreview = imgSlide.Image;
                    imgSlide.Image = MainWindow.BlankPreviewImage;
                    if (oldPreview != null && oldPreview != MainWindow.BlankPreviewImage) oldPreview.Dispose();
                    return;
                }

                // Layout is brought up to date first, so the imgSlide size read just below is
                // current.
                this.PerformLayout();

                txtSlideName.Text = CurrentEditSlide.Title;

                imgSlide.SizeMode = PictureBoxSizeMode.Zoom;

                // Slide pixels per preview pixel along each axis. Whichever ratio is larger
                // decides which side of the preview the slide fills.
                double wRatio = (double)CurrentEditSlide.SlideGroup.SlideSize.Width / (double)imgSlide.Width;
                double hRatio = (double)CurrentEditSlide.SlideGroup.SlideSize.Height / (double)imgSlide.Height;

                // Repainting of the preview is frozen while child controls are rebuilt, so that
                // the partly built layout does not flicker. It is released further down, or in
                // the catch block after an exception.
                MainWindow.LockWindowUpdate(imgSlide.Handle);

                // A fresh RenderSlide is built on every call and the old one is removed with
                // Controls.Clear, so any selection state held by the previous instance is lost.
                // The old one is then disposed with its panels, all but the panel that still
                // hosts the edit box: its Tag names the block in edit until the edit is applied.
                RenderSlide oldDisplay = slideDisplay;
                slideDisplay = new RenderSlide();
                imgSlide.Controls.Clear();
                imgSlide.Controls.Add(slideDisplay);
                if (oldDisplay != null)
                {
                    oldDisplay.Controls.Remove(rtbEditBlock.Parent);
                    oldDisplay.Dispose();
                }

                // Here the slide is relatively wider than the preview, so it fills the width and
                // is centred vertically. For a 1920x1080 slide in an 800x600 preview, wRatio is
                // 2.4 and hRatio is 1.8. The height is 600*1.8/2.4 = 450 and the top is
                // (600-450)/2 = 75, giving bounds (0, 75, 800, 450).
                if (wRatio > hRatio)
                {
                    slideDisplay.Bounds = new Rectangle(0, (int)((imgSlide.Height - (imgSlide.Height * hRatio / wRatio)) / 2), imgSlide.Width, (int)(imgSlide.Height * hRatio / wRatio));
                }
                else
                {
                    // Here the slide fills the height and is centred horizontally. For a 1024x768
                    // slide in an 800x400 preview, wRatio is 1.28 and hRatio is 1.92. The width is
                    // 800*1.28/1.92 = 533 and the left is (800-533.33)/2 = 133.
                    slideDisplay.Bounds = new Rectangle((int)((imgSlide.Width - (imgSlide.Width * wRatio / hRatio)) / 2), 0, (int)(imgSlide.Width * wRatio / hRatio), imgSlide.Height);
                }

                // The composite thumbnail is rendered at the exact size of slideDisplay, so
                // slideDisplay.Bounds must be set before this call.
                // The previous thumbnail is disposed once replaced; the shared blank image is not.
                Image oldImage = imgSlide.Image;
                imgSlide.Image = Image.FromStream(RenderBlock.GetCompositeThumbnail(CurrentEditSlide.Background, CurrentEditSlide, slideDisplay.Size.Width, slideDisplay.Size.Height));
                if (oldImage != null && oldImage != MainWindow.BlankPreviewImage) oldImage.Dispose();

                // Transparent, so the thumbnail in imgSlide shows through the overlay and its
                // panels.
                slideDisplay.BackColor = Color.Transparent;

                slideDisplay.Controls.Clear();

                // One panel per block, added in list order. Each panel covers the place where its
                // block is drawn in the thumbnail.
                foreach (RenderBlock rb in CurrentEditSlide.RenderBlocks)
                {
                    Panel panel = new Panel();
                    // The panel stays hidden while it is positioned and sized, and is shown once
                    // its bounds and Tag are set.
                    panel.Visible = false;
                    slideDisplay.Controls.Add(panel);
                    panel.BorderStyle = BorderStyle.FixedSingle;

                    // Both dimensions are zero, so adding this size leaves the computed width and
                    // height unchanged.
                    Size bBordersize = new Size(0 - 0, 0 - 0);

                    // Preview pixels per slide pixel, taken from the width alone. The height uses
                    // the same factor, since slideDisplay keeps the slide's aspect ratio. With an
                    // 800-pixel display and a 1920-pixel slide, the factor is 0.4167, so a block
                    // at Left 480 gets a panel at Left 200.
                    double sizeDifferenceModifier = (double)slideDisplay.ClientRectangle.Width / (double)CurrentEditSlide.SlideGroup.SlideSize.Width;

                    panel.Left = (int)(rb.Bounds.Left * sizeDifferenceModifier);
                    panel.Top = (int)(rb.Bounds.Top * sizeDifferenceModifier);
                    panel.Width = (int)(rb.Bounds.Width * sizeDifferenceModifier) + bBordersize.Width;

                    // A positive height is scaled like the other bounds. A height of zero or less
                    // means the block takes its height from its text, measured at preview scale
                    // with the group's font size factor, plus the shadow's vertical offset.
                    if (rb.Bounds.Height > 0)
                    {
                        panel.Height = (int)(rb.Bounds.Height * sizeDifferenceModifier) + bBordersize.Height;
                    }
                    else
                    {
                        panel.Height = (int)RenderBlock.GetFormattedText(rb, sizeDifferenceModifier, CurrentEditSlide.SlideGroup.FontSizeFactor).Height + bBordersize.Height + rb.ShadowOffset.Height + 0;

                        // For a text-sized block with bottom alignment, the block's Top marks its
                        // bottom edge, so the panel moves up by its own height. At a factor of
                        // 0.4167, Top 900 gives 375, and a 60-pixel panel then starts at 315.
                        // Centre and top alignment leave Top as computed.
                        switch (rb.VerticalAlignment)
                        {
                            case System.Windows.VerticalAlignment.Bottom:
                                panel.Top -= panel.Height;
                                break;
                            case System.Windows.VerticalAlignment.Center:
                            case System.Windows.VerticalAlignment.Top:
                            default:
                                break;
                        }

                    }

                    panel.BackColor = Color.Transparent;
                    panel.Visible = true;
                    // The Tag links the panel to its block. SelectControlBlock and
                    // ArrangeRenderBlock read the block back from it.
                    panel.Tag = rb;

                    panel.MouseMove += new MouseEventHandler(panel_MouseMove);
                    panel.MouseDown += new MouseEventHandler(panel_MouseDown);
                    panel.MouseUp += new MouseEventHandler(panel_MouseUp);
                    // Panels share the block context menu with the edit box, so right-clicking a
                    // block or its text offers the same commands.
                    panel.ContextMenuStrip = blockContextMenu;
                }



                // Repainting is released only after every panel exists, so the finished layout
                // appears in one step.
                MainWindow.LockWindowUpdate(IntPtr.Zero);

                // Each rebuild creates a new RenderSlide, so each instance gets exactly one Click
                // subscription.
                slideDisplay.Click += new EventHandler(slideDisplay_Click);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                // The lock is released on failure too, so the preview is not left frozen after an
                // exception.
                MainWindow.LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Whenever the slide in edit raises SlideUpdated, the preview and the property tabs are
        /// rebuilt from it.
        /// </summary>
        void CurrentEditSlide_SlideUpdated(object sender, EventArgs<string> e)
        {
            try
            {
                SetupEditor();
                UpdatePropertyTabs();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// A click on the slide outside any block applies the edit in progress, hides the edit box,
        /// clears the selection and returns to the slide tab.
        /// </summary>
        void slideDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePropertyBlockProperties();
                rtbEditBlock.Visible = false;
                slideDisplay.SetSelectedPanel(null);
                tabProperties.SelectedTab = slideTab;
                UpdatePropertyTabs();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void panel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Panel-relative coordinates are shifted by the panel's offset into slideDisplay
                // coordinates. A click at (10, 5) in a panel at (200, 375) becomes (210, 380).
                // RenderSlide gets the press before the edit is applied and the panel is selected.
                MouseEventArgs fakeE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Left, e.Y + ((Control)sender).Top, e.Delta);

                slideDisplay.HandleMouseDown(fakeE);
                UpdatePropertyBlockProperties();
                SelectControlBlock((Panel)sender);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void panel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The same shift into slideDisplay coordinates as on mouse down, so the release
                // point matches the press point.
                MouseEventArgs fakeE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Left, e.Y + ((Control)sender).Top, e.Delta);
                slideDisplay.HandleMouseUp(fakeE);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }


        void panel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves are translated the same way, so RenderSlide sees one coordinate space
                // whichever panel the pointer is over.
                MouseEventArgs fakeE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Left, e.Y + ((Control)sender).Top, e.Delta);
                slideDisplay.HandleMouseMove(fakeE);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Makes the given panel's block the one in edit: the panel is marked selected and a new
        /// edit box filled with the block's RTF is docked inside it. The text tab is then shown and
        /// the box is focused.
        /// </summary>
        void SelectControlBlock(Panel panel)
        {
            try
            {
                // A null panel leaves the selection and the edit box as they are.
                if (panel == null) return;

                // Committing the block being left rebuilds the preview, so the clicked panel may
                // have been replaced by a new one for the same block.
                if (panel.Parent != slideDisplay)
                    foreach (Control c in slideDisplay.Controls)
                        if (c.Tag == panel.Tag) panel = (Panel)c;

                // The selection is set on the panel that is currently a child of slideDisplay.
                slideDisplay.SetSelectedPanel(panel);

                RenderBlock rb = (RenderBlock)panel.Tag;

                // A new RichTextBox is created on every selection and the field is repointed at
                // it. Edits that have not been applied live only in this box. The previous box,
                // once its edit is applied and it has left its panel, is disposed.
                if (rtbEditBlock.Parent == null) rtbEditBlock.Dispose();
                rtbEditBlock = new RichTextBox();
                panel.Controls.Add(rtbEditBlock);
                rtbEditBlock.BorderStyle = BorderStyle.None;
                // The dark fill covers the thumbnail behind the panel while the block is being
                // edited.
                rtbEditBlock.BackColor = Color.FromArgb(255, 64, 64, 64);
                rtbEditBlock.Dock = DockStyle.Fill;

                rtbEditBlock.ContextMenuStrip = blockContextMenu;
                rtbEditBlock.AutoWordSelection = true;
                rtbEditBlock.HideSelection = false;
                // The zoom is reset to 1 before the RTF is loaded. The zoom that matches the
                // preview is applied afterwards, on top of the loaded text.
                rtbEditBlock.Clear();
                rtbEditBlock.ZoomFactor = 1.0f;
                rtbEditBlock.Rtf = rb.RTF;

                double sizeDifferenceModifier = (double)slideDisplay.ClientRectangle.Width / (double)CurrentEditSlide.SlideGroup.SlideSize.Width;
                // The same factor that sized the panels, so the text in the box appears at the
                // scale of the thumbnail. With an 800-pixel display and a 1920-pixel slide, the
                // zoom is 0.4167.
                rtbEditBlock.ZoomFactor = (float)sizeDifferenceModifier;

                // The toolbar shows the new box's font and alignment before any handler is
                // attached to the box.
                RefreshRTBSelectionSettings();

                slideDisplay.Invalidate();

                // The handlers are attached to this box only. Each new box gets its own pair.
                rtbEditBlock.SelectionChanged += new EventHandler(rtbEditBlock_SelectionChanged);
                rtbEditBlock.KeyDown += new KeyEventHandler(rtbEditBlock_KeyDown);


                tabProperties.SelectedTab = textTab;
                UpdatePropertyTabs();

                // The box is shown and focused last, after the text tab has been chosen, so typing
                // goes straight into the block.
                rtbEditBlock.Visible = true;
                rtbEditBlock.Focus();

            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

        }

        void rtbEditBlock_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+Enter applies the edit. Enter without Ctrl passes through to the box as an
                // ordinary key.
                if (e.KeyCode == Keys.Enter && e.Control)
                {
                    e.Handled = true;
                    CommitTextEdit();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Resizes the preview to the slide's aspect ratio within the control, places the property
        /// tabs under it and rebuilds the editor.
        /// </summary>
        void SlideEditor_Layout(object sender, LayoutEventArgs e)
        {
            if (noEvents) return;

            try
            {
                // Layout passes for a Size change return here without resizing the preview.
                if (e.AffectedProperty == "Size") return;

                // A layout pass for "Renderer" first reloads the viewer's next slide into the
                // editor.
                if (e.AffectedProperty == "Renderer")
                {
                    CurrentEditSlide = MainWindow.Viewer.NextSlide;
                }

                // The configured screen size supplies the aspect ratio when there is no slide or
                // the slide has no group.
                var newSize = Settings.Default.ScreenPixelSize;
                if (CurrentEditSlide != null && CurrentEditSlide.SlideGroup != null)
                {
                    newSize = CurrentEditSlide.SlideGroup.SlideSize;
                }

                double aspectratio = (double)newSize.Width / (double)newSize.Height;

                // The preview first takes the full width. If that leaves no room for the tabs, the
                // toolbar and twice the vertical margin, the height is cut to what remains and the
                // width follows from it. With a client area of 800x600, a 16:9 slide, tabs 200
                // high, a toolbar 25 high and a vertical margin of 6, the height is 600-200-25-12
                // = 363 and the width is 645.
                newSize.Width = ClientSize.Width;
                newSize.Height = (int)(newSize.Width / aspectratio);

                if (newSize.Height + tabProperties.Height + toolStrip.Height + Margin.Vertical * 2 > ClientSize.Height)
                {
                    newSize.Height = ClientSize.Height - tabProperties.Height - toolStrip.Height - Margin.Vertical * 2;
                    newSize.Width = (int)(newSize.Height * aspectratio);
                }

                imgSlide.Size = newSize;

                // The tabs start one vertical margin below the preview.
                tabProperties.Top = imgSlide.Bottom + Margin.Vertical;

                SetupEditor();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void cutTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // These commands act on whatever box the field points at. With no block selected,
                // that is the designer's empty box.
                if (rtbEditBlock != null) rtbEditBlock.Cut();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void copyTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null) rtbEditBlock.Copy();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void pasteTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null) rtbEditBlock.Paste();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null) rtbEditBlock.Undo();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null) rtbEditBlock.Redo();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void btnBold_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock == null) return;

                // The style is toggled by the button's state, not the font's, and the new Font
                // keeps the selection's family and size. If the selection spans several fonts,
                // SelectionFont is null. The exception that follows is logged, and neither the
                // text nor the button changes.
                if (!boldBtn.Checked)
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style | FontStyle.Bold);
                else
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style & ~FontStyle.Bold);

                // The button flips only after the font has been applied.
                boldBtn.Checked = !boldBtn.Checked;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void btnItalic_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock == null) return;

                if (!italicBtn.Checked)
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style | FontStyle.Italic);
                else
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style & ~FontStyle.Italic);

                italicBtn.Checked = !italicBtn.Checked;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void btnUnderline_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock == null) return;

                if (!underlineBtn.Checked)
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style | FontStyle.Underline);
                else
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style & ~FontStyle.Underline);

                underlineBtn.Checked = !underlineBtn.Checked;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Copies the edit box's selection font and alignment into the toolbar. noEvents keeps
        /// those writes from being applied back to the text.
        /// </summary>
        void RefreshRTBSelectionSettings()
        {
            noEvents = true;


            try
            {
                Font f = rtbEditBlock.SelectionFont;
                // A selection with mixed fonts has no SelectionFont, and the font controls keep
                // their previous values.
                if (f != null)
                {
                    boldBtn.Checked = f.Bold;
                    italicBtn.Checked = f.Italic;
                    underlineBtn.Checked = f.Underline;
                    fontComboBox.Text = f.FontFamily.Name;
                    // The size is written in the current culture, which is the same culture
                    // float.TryParse reads it back with in UpdateRTBFont.
                    fontSizeComboBox.Text = f.Size.ToString();
                }

                // Left, right and centre cover every HorizontalAlignment value, and each one shows
                // the matching menu item's image on the align button.
                switch (rtbEditBlock.SelectionAlignment)
                {
                    case HorizontalAlignment.Left:
                        textAlignComboButton.Image = leftToolStripMenuItem.Image;
                        break;
                    case HorizontalAlignment.Right:
                        textAlignComboButton.Image = rightToolStripMenuItem.Image;
                        break;
                    case HorizontalAlignment.Center:
                        textAlignComboButton.Image = centerToolStripMenuItem.Image;
                        break;
                }

            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            finally
            {
                // Reset in finally, so an exception cannot leave font changes switched off.
                noEvents = false;
            }
        }

        void rtbEditBlock_SelectionChanged(object sender, EventArgs e)
        {
            RefreshRTBSelectionSettings();
        }

        /// <summary>
        /// Applies the toolbar's font family, size and style to the whole selection, replacing any
        /// mix of fonts in it.
        /// </summary>
        void UpdateRTBFont()
        {
            try
            {
                if (rtbEditBlock == null) { return; }
                if (noEvents) { return; }

                FontStyle fs = FontStyle.Regular;

                if (boldBtn.Checked) fs |= FontStyle.Bold;
                if (italicBtn.Checked) fs |= FontStyle.Italic;
                if (underlineBtn.Checked) fs |= FontStyle.Underline;

                // The size comes from the size box if its text parses. Otherwise it is the
                // selection's size, or 24 when the selection has mixed fonts. The text "abc" with
                // an 18-point selection gives 18.
                float fSize = 24;

                if (rtbEditBlock.SelectionFont != null)
                    fSize = rtbEditBlock.SelectionFont.Size;

                float parsedSize;
                if (float.TryParse(fontSizeComboBox.Text, out parsedSize)) fSize = parsedSize;

                // The item chosen in the font list, or the name typed into the box when none is
                // chosen.
                rtbEditBlock.SelectionFont = new Font(fontComboBox.SelectedItem != null ? fontComboBox.SelectedItem.ToString() : fontComboBox.Text, fSize, fs);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        bool IgnorePropertyChanges;

        /// <summary>
        /// Nothing beyond applying the pending text edit.
        /// </summary>
        void UpdatePropertyBlockProperties()
        {
            CommitTextEdit();
        }

        /// <summary>
        /// This and UpdateFontControls both just copy the current selection's font and alignment
        /// into the toolbar.
        /// </summary>
        void UpdateEditText()
        {
            RefreshRTBSelectionSettings();
        }

        void UpdateFontControls()
        {
            RefreshRTBSelectionSettings();
        }

        /// <summary>
        /// A slide change refreshes the toolbar from the edit box, which still holds the previous
        /// block's box until a block is selected.
        /// </summary>
        void CurrentEditSlide_Changed(object sender, EventArgs e)
        {
            UpdateEditText();
        }

        /// <summary>
        /// The panel argument is not used, and the whole editor is rebuilt.
        /// </summary>
        void SetupSlides(Panel panel)
        {
            SetupEditor();
        }

        /// <summary>
        /// Moves the block in edit within the slide's blocks, which are drawn in list order: a
        /// positive offset brings it forward, a negative one sends it back.
        /// </summary>
        void ArrangeRenderBlock(int Offset)
        {
            try
            {
                // The block in edit is found through the edit box's parent panel. With no parent,
                // no slide or a Tag that is not a RenderBlock, nothing moves.
                Control p = rtbEditBlock.Parent;
                if (p == null || CurrentEditSlide == null) return;
                RenderBlock rb = p.Tag as RenderBlock;
                if (rb == null) return;

                int index = CurrentEditSlide.RenderBlocks.IndexOf(rb);
                if (index < 0) return;
                // The target is clamped to the list. It is computed as a long, so the extreme
                // offsets cannot overflow. With 3 blocks at index 1, int.MaxValue gives 2 and
                // int.MinValue gives 0. An offset that leaves the index unchanged, such as -1 at
                // index 0, returns without touching the slide.
                int newIndex = (int)Math.Max(0, Math.Min(CurrentEditSlide.RenderBlocks.Count - 1, (long)index + Offset));
                if (newIndex == index) return;

                // The slide's XML before the move is kept, so the history can hold both states.
                string Old = Program.XML<MediaSlide>(CurrentEditSlide);

                CurrentEditSlide.RenderBlocks.RemoveAt(index);
                CurrentEditSlide.RenderBlocks.Insert(newIndex, rb);
                CurrentEditSlide.ID = Guid.NewGuid();
                CurrentEditSlide.DoUpdate("Arrange Block");

                // The history entry pairs the old and new XML with the group and slide indexes,
                // and it is closed as one undo step.
                MainWindow.History.UpdateSlide(Old, Program.XML(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
                MainWindow.History.SetUndoPoint("Arrange Block");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void topToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The extreme offsets clamp to the last or first position, so Top and Bottom reuse the
            // one-step logic.
            ArrangeRenderBlock(int.MaxValue);
        }

        void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrangeRenderBlock(1);
        }

        void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrangeRenderBlock(-1);
        }

        void bottomToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ArrangeRenderBlock(int.MinValue);
        }

        void addLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newRenderBlockToolStripMenuItem_Click(sender, e);
        }

        void cmiClone_Click(object sender, EventArgs e)
        {
            copyToolStripMenuItem_Click(sender, e);
            pasteToolStripMenuItem_Click(sender, e);
        }

        void layerPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabProperties.SelectedTab = textTab;
        }

        void deleteBlock_Click(object sender, EventArgs e)
        {
            menuDeleteObj_Click(sender, e);
        }

        void cutBtn_Click(object sender, EventArgs e)
        {
            cutToolStripMenuItem_Click(sender, e);
        }

        void copyBtn_Click(object sender, EventArgs e)
        {
            copyToolStripMenuItem_Click(sender, e);
        }

        void pasteBtn_Click(object sender, EventArgs e)
        {
            pasteToolStripMenuItem_Click(sender, e);
        }

        void undoBtn_Click(object sender, EventArgs e)
        {
            undoToolStripMenuItem_Click(sender, e);
        }

        void redoBtn_Click(object sender, EventArgs e)
        {
            redoToolStripMenuItem_Click(sender, e);
        }

        void boldBtn_Click(object sender, EventArgs e)
        {
            btnBold_Click(sender, e);
        }

        void italicBtn_Click(object sender, EventArgs e)
        {
            btnItalic_Click(sender, e);
        }

        void underlineBtn_Click(object sender, EventArgs e)
        {
            btnUnderline_Click(sender, e);
        }

        /// <summary>
        /// Font list and size changes go through UpdateRTBFont, which ignores them while noEvents
        /// is set.
        /// </summary>
        void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRTBFont();
        }

        /// <summary>
        /// Leaving the font box goes to UpdateFontName, while leaving the size box reapplies the
        /// whole font.
        /// </summary>
        void fontComboBox_Leave(object sender, EventArgs e)
        {
            UpdateFontName(sender, e);
        }

        void fontSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRTBFont();
        }

        void fontSizeComboBox_Leave(object sender, EventArgs e)
        {
            UpdateRTBFont();
        }

        void fontColorCB_SelectedColorChanged(object sender, EventArgs e)
        {
            OnColorPickerChanged(sender, e);
        }

        void leftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            alignLeftToolStripMenuItem_Click(sender, e);
        }

        void centerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            alignCenterToolStripMenuItem_Click(sender, e);
        }

        void rightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            alignRightToolStripMenuItem_Click(sender, e);
        }

        void selectBackgroundImage_Click(object sender, EventArgs e)
        {
            btnImageBrowse_Click(sender, e);
        }

        void selectBackgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnImageBrowse_Click(sender, e);
        }

        // Without its image the background is a plain colour: the one in the colour box.
        void removeBackgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panelBackgroundColor_Click(sender, e);
        }

        /// <summary>
        /// Only checking the colour option applies the colour background; unchecking it does
        /// nothing here.
        /// </summary>
        void rdBtnColor_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnColor.Checked) panelBackgroundColor_Click(sender, e);
        }

        void cboBackColor_SelectedColorChanged(object sender, EventArgs e)
        {
            panelBackgroundColor_Click(sender, e);
        }

        /// <summary>
        /// The slide name is applied when focus leaves the name box, not on each keystroke.
        /// </summary>
        void txtSlideName_Leave(object sender, EventArgs e)
        {
            txtTitle_LostFocus(sender, e);
        }

        /// <summary>
        /// Block bounds typed into the boxes are applied when focus leaves them.
        /// </summary>
        void textWindowBounds_Leave(object sender, EventArgs e)
        {
            updateRenderBlockBounds(sender, e);
        }

        void titleTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePropertyTabs();
        }

        void saveBtn_Click(object sender, EventArgs e)
        {
            mnuSaveSlideGroupAs_Click(sender, e);
        }

        void saveSlideGroupAsToolStripMenuItemSlideMode_Click(object sender, EventArgs e)
        {
            mnuSaveSlideGroupAs_Click(sender, e);
        }

        /// <summary>
        /// Leaving the editor applies the text edit in progress, so switching away keeps what was
        /// typed into the box.
        /// </summary>
        void SlideEditor_Leave(object sender, EventArgs e)
        {
            CommitTextEdit();
        }
    }
}
