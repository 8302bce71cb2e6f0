using System;
using System.Drawing;
using System.Windows.Forms;
using OfficePickers.ColorPicker;
using LiveMixApplication.Properties;

namespace LiveMixApplication
{
    public partial class SlideEditor : UserControl
    {
        MediaSlide _currentEditSlide;

        RenderSlide slideDisplay;
        bool noEvents;
        bool AllowEvents;

        private System.ComponentModel.IContainer components;
        private ToolStrip tssAction;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnBold;
        private ToolStripButton btnItalic;
        private ToolStripButton btnUnderline;
        private PictureBox pblSlidePreview;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripComboBox toolStripComboBox2;
        private RichTextBox rtbEditBlock;
        private ToolStripColorPicker toolStripColorPicker1;
        private ToolStripDropDownButton btnJustify;
        private ToolStripMenuItem leftAlignToolStripMenuItem;
        private ToolStripMenuItem rightAlignToolStripMenuItem;
        private ToolStripMenuItem centerToolStripMenuItem;
        private Label label1;
        private TextBox txtTitle;
        private ToolStripButton toolStripButton6;
        private TabPage tabLayout;
        private TabPage tabLayoutText;
        private Button button1;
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
        private ToolStripSeparator toolStripSeparator3;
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
        private ContextMenuStrip cmTextItem;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripSeparator toolStripSeparator4;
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
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem31;
        private ToolStripMenuItem toolStripMenuItem32;
        public TabPage tabInfo;
        private MenuStrip menuStrip3;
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
        private ToolStripSeparator toolStripSeparator6;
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
                    // Setting the same slide again does nothing, which keeps SlideUpdated from
                    // being subscribed twice.
                    if (value == _currentEditSlide) return;

                    // Unsubscribe from the old slide before swapping, so updates to a slide that
                    // is no longer shown do not rebuild this editor.
                    if (_currentEditSlide != null) _currentEditSlide.SlideUpdated -= CurrentEditSlide_SlideUpdated;

                    _currentEditSlide = value;

                    // While hidden, only the reference and the subscription change; the editor is
                    // rebuilt on a later layout or update.
                    if (Visible)
                    {

                        SetupEditor();
                        tabProperties.SelectedTab = tabLayout;
                        textBox1_TextChanged(CurrentEditSlide, new EventArgs());
                        UpdatePropertyTabs();
                    }

                    if (_currentEditSlide != null) _currentEditSlide.SlideUpdated += CurrentEditSlide_SlideUpdated;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        void Viewer_NextSlideChanged(object sender, EventArgs e)
        {
            try
            {
                // The editor follows the presenter's next slide, not the current one.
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

            // Without the main window, as in the designer, the transition button gets no menu.
            if (MainWindow.TheMainWindow != null) cmTransition.ContextMenuStrip = MainWindow.TheMainWindow.mnuTransition;

            System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();

            foreach (FontFamily f in fonts.Families)
            {
                toolStripComboBox1.Items.Add(f.Name);
            }

            if (MainWindow.Viewer != null)
            {
                // Subscribed once per control and never removed in the code shown, so the viewer
                // holds a reference to this editor.
                MainWindow.Viewer.NextSlideChanged += Viewer_NextSlideChanged;
            }
        }

        public void SetupEditor()
        {
            try
            {
                // Skips rebuilding when there is nothing to draw into: no main window, a hidden
                // preview, or a minimised window.
                if (MainWindow.TheMainWindow == null) return;
                if (pblSlidePreview.Visible == false) return;
                if (MainWindow.TheMainWindow.WindowState == FormWindowState.Minimized) return;

                if (CurrentEditSlide == null)
                {
                    pblSlidePreview.Image = MainWindow.BlankPreviewImage;
                    return;
                }

                this.PerformLayout();

                txtTitle.Text = CurrentEditSlide.Title;

                pblSlidePreview.SizeMode = PictureBoxSizeMode.Zoom;

                // Ratios of slide size to preview size per axis; the larger ratio marks the axis
                // that limits the fit, so the other axis is shrunk to keep the slide's aspect
                // ratio.
                double wRatio = (double)CurrentEditSlide.SlideGroup.SlideSize.Width / (double)pblSlidePreview.Width;
                double hRatio = (double)CurrentEditSlide.SlideGroup.SlideSize.Height / (double)pblSlidePreview.Height;

                // Repainting of the preview is frozen while child controls are rebuilt, so that
                // the partly built layout does not flicker. It is released further down only on
                // the normal path; an exception in between skips the release.
                MainWindow.LockWindowUpdate(pblSlidePreview.Handle);

                // A fresh RenderSlide is built on every call and the old one is removed with
                // Controls.Clear, so any selection state held by the previous instance is lost.
                slideDisplay = new RenderSlide();
                pblSlidePreview.Controls.Clear();
                pblSlidePreview.Controls.Add(slideDisplay);

                // Wider slide than the preview: use the full width and centre vertically. Example:
                // slide 1920x1080 in a 400x400 preview gives wRatio 4.8 and hRatio 2.7, so the
                // height is 400*2.7/4.8 = 225 and the top offset is (400-225)/2 = 87.
                if (wRatio > hRatio)
                {
                    slideDisplay.Bounds = new Rectangle(0, (int)((pblSlidePreview.Height - (pblSlidePreview.Height * hRatio / wRatio)) / 2), pblSlidePreview.Width, (int)(pblSlidePreview.Height * hRatio / wRatio));
                }
                else
                {
                    slideDisplay.Bounds = new Rectangle((int)((pblSlidePreview.Width - (pblSlidePreview.Width * wRatio / hRatio)) / 2), 0, (int)(pblSlidePreview.Width * wRatio / hRatio), pblSlidePreview.Height);
                }

                // The composite thumbnail is rendered at the exact size of slideDisplay, so
                // slideDisplay.Bounds must be set before this call.
                pblSlidePreview.Image = Image.FromStream(RenderBlock.GetCompositeThumbnail(CurrentEditSlide.Background, CurrentEditSlide, slideDisplay.Size.Width, slideDisplay.Size.Height));

                slideDisplay.BackColor = Color.Transparent;

                slideDisplay.Controls.Clear();

                foreach (RenderBlock rb in CurrentEditSlide.RenderBlocks)
                {
                    Panel panel = new Panel();
                    panel.Visible = false;
                    slideDisplay.Controls.Add(panel);
                    panel.BorderStyle = BorderStyle.FixedSingle;

                    Size bBordersize = new Size(0 - 0, 0 - 0);

                    // Scale from slide pixels to preview pixels, taken from the width only. This
                    // relies on slideDisplay keeping the slide's aspect ratio. Example: a
                    // 1920-wide slide shown 480 wide gives 0.25.
                    double sizeDifferenceModifier = (double)slideDisplay.ClientRectangle.Width / (double)CurrentEditSlide.SlideGroup.SlideSize.Width;

                    panel.Left = (int)(rb.Bounds.Left * sizeDifferenceModifier);
                    panel.Top = (int)(rb.Bounds.Top * sizeDifferenceModifier);
                    panel.Width = (int)(rb.Bounds.Width * sizeDifferenceModifier) + bBordersize.Width;

                    // A block with no fixed height takes its height from the measured formatted
                    // text plus the shadow offset.
                    if (rb.Bounds.Height > 0)
                    {
                        panel.Height = (int)(rb.Bounds.Height * sizeDifferenceModifier) + bBordersize.Height;
                    }
                    else
                    {
                        panel.Height = (int)RenderBlock.GetFormattedText(rb, sizeDifferenceModifier, CurrentEditSlide.SlideGroup.FontSizeFactor).Height + bBordersize.Height + rb.ShadowOffset.Height + 0;

                        // For a bottom-aligned auto-height block, Top marks its bottom edge, so
                        // the panel is moved up by its own height. Center is not adjusted here.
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
                    // The RenderBlock is stored in Tag, and SelectControlBlock casts it back, so
                    // every panel on slideDisplay must carry a RenderBlock.
                    panel.Tag = rb;

                    panel.MouseMove += new MouseEventHandler(panel_MouseMove);
                    panel.MouseDown += new MouseEventHandler(panel_MouseDown);
                    panel.MouseUp += new MouseEventHandler(panel_MouseUp);
                    // Panels start hidden and are shown only after bounds and colour are set, so a
                    // half-placed outline is never drawn.
                    panel.ContextMenuStrip = cmTextItem;
                }



                MainWindow.LockWindowUpdate(IntPtr.Zero);

                // This handler is added on the RenderSlide that was just created, so each instance
                // gets it exactly once.
                slideDisplay.Click += new EventHandler(slideDisplay_Click);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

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

        void slideDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePropertyBlockProperties();
                rtbEditBlock.Visible = false;
                slideDisplay.SetSelectedPanel(null);
                tabProperties.SelectedTab = tabLayout;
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
                // The panel's mouse coordinates are shifted into slideDisplay coordinates by
                // adding the panel's offset, so RenderSlide can hit-test as if it had received the
                // event itself.
                MouseEventArgs fakeE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Left, e.Y + ((Control)sender).Top, e.Delta);

                slideDisplay.HandleMouseDown(fakeE);
                // Properties of the block being left are saved before the selection switches to
                // the clicked panel.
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
                MouseEventArgs fakeE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Left, e.Y + ((Control)sender).Top, e.Delta);
                slideDisplay.HandleMouseMove(fakeE);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void SelectControlBlock(Panel panel)
        {
            try
            {
                if (panel == null) return;

                slideDisplay.SetSelectedPanel(panel);

                RenderBlock rb = (RenderBlock)panel.Tag;

                // A new RichTextBox is created on every selection and the field is repointed at
                // it. Edits that have not been applied live only in this box.
                rtbEditBlock = new RichTextBox();
                panel.Controls.Add(rtbEditBlock);
                rtbEditBlock.BorderStyle = BorderStyle.None;
                rtbEditBlock.BackColor = Color.FromArgb(255, 64, 64, 64);
                rtbEditBlock.Dock = DockStyle.Fill;

                rtbEditBlock.ContextMenuStrip = cmTextItem;
                rtbEditBlock.AutoWordSelection = true;
                rtbEditBlock.HideSelection = false;
                // ZoomFactor is reset to 1 before loading the RTF, then set to the preview scale
                // afterwards, so the font sizes stored in the block stay in slide units while
                // being shown at preview size.
                rtbEditBlock.Clear();
                rtbEditBlock.ZoomFactor = 1.0f;
                rtbEditBlock.Rtf = rb.RTF;

                double sizeDifferenceModifier = (double)slideDisplay.ClientRectangle.Width / (double)CurrentEditSlide.SlideGroup.SlideSize.Width;
                rtbEditBlock.ZoomFactor = (float)sizeDifferenceModifier;

                RefreshRTBSelectionSettings();

                slideDisplay.Invalidate();

                // Handlers are attached only after RefreshRTBSelectionSettings has run, so the
                // initial toolbar sync does not fire SelectionChanged through this path.
                rtbEditBlock.SelectionChanged += new EventHandler(rtbEditBlock_SelectionChanged);
                rtbEditBlock.KeyDown += new KeyEventHandler(rtbEditBlock_KeyDown);


                tabProperties.SelectedTab = tabLayoutText;
                UpdatePropertyTabs();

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
                // Ctrl+Enter applies the edit; Handled stops the newline from being inserted.
                if (e.KeyCode == Keys.Enter && e.Control)
                {
                    e.Handled = true;
                    btnApply_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void SlideEditor_Layout(object sender, LayoutEventArgs e)
        {
            // noEvents is true while toolbar controls are being synced from the selection. Layout
            // passes in that time are ignored.
            if (noEvents) return;

            try
            {
                // Size-only layout passes are skipped. The preview is resized below from
                // ClientSize on other passes.
                if (e.AffectedProperty == "Size") return;

                if (e.AffectedProperty == "Renderer")
                {
                    CurrentEditSlide = MainWindow.Viewer.NextSlide;
                }

                // Falls back to the screen pixel size for the aspect ratio when there is no slide
                // or slide group.
                var newSize = Settings.Default.ScreenPixelSize;
                if (CurrentEditSlide != null && CurrentEditSlide.SlideGroup != null)
                {
                    newSize = CurrentEditSlide.SlideGroup.SlideSize;
                }

                // The width is fitted first; if the preview plus the tabs, toolbar and margins
                // would overflow, the height becomes the limit instead. Example: 16:9 at 800 wide
                // gives 450 high.
                double aspectratio = (double)newSize.Width / (double)newSize.Height;

                newSize.Width = ClientSize.Width;
                newSize.Height = (int)(newSize.Width / aspectratio);

                if (newSize.Height + tabProperties.Height + tssAction.Height + Margin.Vertical * 2 > ClientSize.Height)
                {
                    newSize.Height = ClientSize.Height - tabProperties.Height - tssAction.Height - Margin.Vertical * 2;
                    newSize.Width = (int)(newSize.Height * aspectratio);
                }

                pblSlidePreview.Size = newSize;

                // The property tabs sit directly under the preview, so they move whenever the
                // preview is resized.
                tabProperties.Top = pblSlidePreview.Bottom + Margin.Vertical;

                SetupEditor();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null) rtbEditBlock.Cut();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void copyToolStripMenuItem_Click(object sender, EventArgs e)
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

        void pasteToolStripMenuItem_Click(object sender, EventArgs e)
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

                // The button's checked state, not the selection's font, decides whether the style
                // is added or removed; the button is then toggled to match. A null SelectionFont,
                // which happens on mixed-font selections, throws here and is logged.
                if (!btnBold.Checked)
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style | FontStyle.Bold);
                else
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style & ~FontStyle.Bold);

                btnBold.Checked = !btnBold.Checked;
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

                if (!btnItalic.Checked)
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style | FontStyle.Italic);
                else
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style & ~FontStyle.Italic);

                btnItalic.Checked = !btnItalic.Checked;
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

                if (!btnUnderline.Checked)
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style | FontStyle.Underline);
                else
                    rtbEditBlock.SelectionFont = new Font(rtbEditBlock.SelectionFont, rtbEditBlock.SelectionFont.Style & ~FontStyle.Underline);

                btnUnderline.Checked = !btnUnderline.Checked;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void RefreshRTBSelectionSettings()
        {
            // Suppresses UpdateRTBFont while the combo boxes are set from the selection; the
            // finally block ensures the flag is cleared even if an exception is thrown.
            noEvents = true;


            try
            {
                Font f = rtbEditBlock.SelectionFont;
                if (f != null)
                {
                    btnBold.Checked = f.Bold;
                    btnItalic.Checked = f.Italic;
                    btnUnderline.Checked = f.Underline;
                    toolStripComboBox1.Text = f.FontFamily.Name;
                    toolStripComboBox2.Text = f.Size.ToString();
                }

                // Justify alignment has no case, so the button keeps its last image.
                switch (rtbEditBlock.SelectionAlignment)
                {
                    case HorizontalAlignment.Left:
                        btnJustify.Image = leftAlignToolStripMenuItem.Image;
                        break;
                    case HorizontalAlignment.Right:
                        btnJustify.Image = rightAlignToolStripMenuItem.Image;
                        break;
                    case HorizontalAlignment.Center:
                        btnJustify.Image = centerToolStripMenuItem.Image;
                        break;
                }

            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            finally
            {
                noEvents = false;
            }
        }

        void rtbEditBlock_SelectionChanged(object sender, EventArgs e)
        {
            RefreshRTBSelectionSettings();
        }

        void UpdateRTBFont()
        {
            try
            {
                if (rtbEditBlock == null) { return; }
                if (noEvents) { return; }

                FontStyle fs = FontStyle.Regular;

                if (btnBold.Checked) fs |= FontStyle.Bold;
                if (btnItalic.Checked) fs |= FontStyle.Italic;
                if (btnUnderline.Checked) fs |= FontStyle.Underline;

                // 24 is used only when the selection has no single font and the size box does not
                // parse.
                float fSize = 24;

                if (rtbEditBlock.SelectionFont != null)
                    fSize = rtbEditBlock.SelectionFont.Size;

                float parsedSize;
                if (float.TryParse(toolStripComboBox2.Text, out parsedSize)) fSize = parsedSize;

                // Needs an item chosen in the font list; SelectedItem is null otherwise and the
                // exception is logged.
                rtbEditBlock.SelectionFont = new Font(toolStripComboBox1.SelectedItem.ToString(), fSize, fs);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        void toolStripComboBox1_Click(object sender, EventArgs e)
        {
            UpdateRTBFont();
        }

        void toolStripComboBox2_LostFocus(object sender, EventArgs e)
        {
            UpdateRTBFont();
        }
    }
}
