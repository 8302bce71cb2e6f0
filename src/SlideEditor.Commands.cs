/*
 * Handles the slide editor's commands for text editing, font, colour and alignment, backgrounds,
 * templates, tag insertion, new blocks and slide splitting, and fills the property tabs from the
 * slide being edited. Most commands that change a slide follow one sequence: serialize the slide
 * or its group to XML as the "before" state, change it, call DoUpdate, pass the before and after
 * XML to MainWindow.History, and then call SetUndoPoint. The inline rich text box rtbEditBlock
 * sits inside a panel whose Tag holds the RenderBlock being edited, and CommitTextEdit writes the
 * box's RTF back to that block. The shared IgnorePropertyChanges flag is set while controls are
 * filled or changed in code, so handlers that check it return at once instead of writing values
 * back; finally blocks always clear it.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using System.Xml.Serialization;

using System.Windows.Media;


using OfficePickers;

using System.Management;
using System.Linq;
using System.Windows;
using OfficePickers.ColorPicker;
using LiveMixApplication.Properties;
using System.Media;

namespace LiveMixApplication
{
    public partial class SlideEditor : UserControl
    {
        /// <summary>
        /// Writes the edit box's RTF into the RenderBlock tagged on the box's parent panel,
        /// detaches the box from that panel, and records one undo step named "Change Text". It
        /// returns without doing anything if there is no box, no slide, no parent panel, or no
        /// RenderBlock in the panel's Tag. splitSlideToolStripMenuItem_Click calls it part way
        /// through a split, after it has shortened the box's text.
        /// </summary>
        private void CommitTextEdit()
        {
            if (rtbEditBlock == null || CurrentEditSlide == null)
                return;

            try
            {
                Control p = rtbEditBlock.Parent;
                if (p == null)
                    return;

                RenderBlock rb = p.Tag as RenderBlock;
                if (rb == null)
                    return;

                // The snapshot is taken before rb.RTF is written, so the history entry holds the
                // text as it was before the edit.
                string Old = Program.XML<MediaSlide>(CurrentEditSlide);

                rb.RTF = rtbEditBlock.Rtf;

                // Removing a handler with a new delegate instance works because delegates compare
                // equal by target and method. If the handler was not attached, removing it does
                // nothing.
                rtbEditBlock.SelectionChanged -= new System.EventHandler(this.rtbEditBlock_SelectionChanged);
                rtbEditBlock.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.rtbEditBlock_KeyDown);

                // Clear takes the edit box out of the panel without disposing it, so rtbEditBlock
                // can be placed in another panel later.
                p.Controls.Clear();
                // The panel of a preview rebuilt since the edit began is shown nowhere, so it goes.
                if (p.Parent == null) p.Dispose();

                CurrentEditSlide.ID = Guid.NewGuid();  // make this slide ID unique
                CurrentEditSlide.DoUpdate("Slide Edit");

                // The slide's before and after XML is recorded first, keyed by group index and
                // slide index, and SetUndoPoint then labels the step. Every command below uses the
                // same order.
                MainWindow.History.UpdateSlide(Old, Program.XML(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
                MainWindow.History.SetUndoPoint("Change Text");
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. Steps that ran before the exception, such
                // as setting rb.RTF, stay in effect.
                Program.WriteAppException(ex);
            }
        }
        private void rtbEditBlock_LostFocus(object sender, EventArgs e)
        {
            // The commit runs before the box is hidden, while its RTF and parent panel are still
            // in place.
            CommitTextEdit();
            rtbEditBlock.Visible = false;
        }

        private void rtbEditBlock_FontChanged(object sender, EventArgs e)
        {
            // Keeps the font toolbar controls in step with the font in the edit box.
            UpdateFontControls();
        }

        /// <summary>
        /// Handles a name typed or picked in the font list. If the text matches an entry, that
        /// entry is selected. If not, the list goes back to the font of the current selection.
        /// SelectionFont is null when the selection mixes fonts, so reading Name then throws, and
        /// the catch logs it.
        /// </summary>
        private void UpdateFontName(object sender, EventArgs e)
        {
            try
            {

            if (rtbEditBlock != null)
            {
                // FindStringExact ignores case and returns -1 when nothing matches. For example,
                // typing "arial" selects an "Arial" entry.
                if (fontComboBox.FindStringExact(fontComboBox.Text) >= 0)
                    fontComboBox.SelectedIndex = fontComboBox.FindStringExact(fontComboBox.Text);
                else
                    fontComboBox.SelectedItem = rtbEditBlock.SelectionFont.Name;
            }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
        }

        private void OnColorPickerChanged(object sender, EventArgs e)
        {
            try
            {
                // The colour applies only to the current selection. With an empty selection it
                // applies to text typed at the caret.
                if (rtbEditBlock != null)
                    rtbEditBlock.SelectionColor = fontColorCB.Color;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
        }
        /// <summary>
        /// Lets the user pick an image or video file as the slide background, and optionally copies
        /// it to every slide in the group. Both the single slide change and the group change are
        /// recorded, and one undo point covers them.
        /// </summary>
        private void btnImageBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // The filter alternates display names and patterns, separated by "|". The first
                // entry joins the video and image pattern lists so both kinds of file show
                // together.
                dlg.Filter = "All Supported|" + Program.VideoFileTypes + Program.ImageFileTpyes + "|Video Files|" + Program.VideoFileTypes + "|Image Files|" + Program.ImageFileTpyes + "|All Files (*.*)|*.*";
                dlg.Title = "Change Slide Background";
                // The last folder is stored in encoded form. It is decoded here for the dialog and
                // encoded again when it is saved below.
                dlg.InitialDirectory = Program.DecodeFilePath(Settings.Default.LastImageLocation);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The flag is set before the colour picker is reset to black, so any handler
                    // that checks the flag ignores that change.
                    IgnorePropertyChanges = true;
                    MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;
                    cboBackColor.Color = System.Drawing.Color.Black;

                    // The dialog allows only one file by default, so FileNames[0] is the same file
                    // as FileName.
                    Settings.Default.LastImageLocation = Program.EncodeFilePath(Path.GetDirectoryName(dlg.FileNames[0]));

                    string Old = Program.XML<MediaSlide>(CurrentEditSlide);

                    // A new RenderBlock replaces the old background and covers the whole slide,
                    // from (0,0) to the group's slide width and height. Settings held only on the
                    // old background block are not carried over.
                    CurrentEditSlide.Background = new RenderBlock(CurrentEditSlide, new Rect(0, 0, CurrentEditSlide.SlideGroup.SlideSize.Width, CurrentEditSlide.SlideGroup.SlideSize.Height), dlg.FileName);
                    CurrentEditSlide.DoUpdate("Change Background");
                    MainWindow.History.UpdateSlide(Old, Program.XML(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);

                    // The group snapshot is taken after the current slide has changed, so the
                    // group entry's "before" state already includes the new background for that
                    // slide.
                    if (ckAllSlides.Checked && CurrentEditSlide.SlideGroup != null)
                    {
                        Old = Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup);
                        // This loop also covers the current slide. Each slide keeps its own
                        // Background object and only has its colour, file and stretch mode
                        // overwritten.
                        foreach (MediaSlide s in CurrentEditSlide.SlideGroup.Slides)
                        {
                            s.Background.BackgroundColor = System.Drawing.Color.Black;
                            s.Background.OriginalImageFile = CurrentEditSlide.Background.OriginalImageFile;
                            s.Background.StretchMode = CurrentEditSlide.StretchMode;
                            s.DoUpdate("Set Background");
                        }
                        // One group entry in the history covers all the slides changed in the
                        // loop.
                        MainWindow.History.UpdateSlideGroup(Old, Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup), CurrentEditSlide.SlideGroup.Index);
                    }

                    MainWindow.History.SetUndoPoint("Change Background"); // lastly set an Undo Point for the slide and all effected slides.

                    // UpdatePropertyTabs returns at once while the flag is set, so it is cleared
                    // first; the refresh then guards the handlers itself.
                    IgnorePropertyChanges = false;
                    UpdatePropertyTabs();
                }
            }

            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            finally
            {
                // This also runs when the dialog is cancelled or a step throws, so the flag and
                // the wait cursor never stay set.
                IgnorePropertyChanges = false;
                MainWindow.TheMainWindow.Cursor = Cursors.Default;
            }
        }
        

        /// <summary>
        /// Aligns the whole block and not just the paragraph at the caret, because everything is
        /// selected first. The text stays selected afterwards. UpdateEditText is called even when
        /// there is no edit box.
        /// </summary>
        private void alignLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                {
                    rtbEditBlock.SelectAll();
                    rtbEditBlock.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                }
                UpdateEditText();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
        }

        /// <summary>
        /// Works the same way as the left-align handler, but aligns to the right.
        /// </summary>
        private void alignRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                {
                    rtbEditBlock.SelectAll();
                    rtbEditBlock.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;
                }
                UpdateEditText();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
        }

        /// <summary>
        /// Works the same way as the left-align handler, but centres the text.
        /// </summary>
        private void alignCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                {
                    rtbEditBlock.SelectAll();
                    rtbEditBlock.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                }
                UpdateEditText();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
        }
        /// <summary>
        /// Asks for a file name in the templates folder and saves the slide being edited as a
        /// template. The result of SaveTemplateFile is not checked here, because that method logs
        /// its own errors.
        /// </summary>
        private void saveAsTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Template Slide Files (*.livemixslide)|*.livemixslide";
                dlg.Title = "Save Slide Template As";
                dlg.InitialDirectory = Program.SlideTemplatesPath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SaveTemplateFile(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Serializes CurrentEditSlide as a MediaSlide with XmlSerializer, then refreshes the
        /// script view's template menu so the new file appears. Returns true on success, or logs
        /// the error and returns false. StreamWriter(FileName) overwrites any existing file.
        /// </summary>
        public bool SaveTemplateFile(string FileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(MediaSlide));
                using (StreamWriter w = new StreamWriter(FileName))
                {
                    x.Serialize(w, CurrentEditSlide);
                }

                // The menu is refreshed only after the using block has closed the file, so the
                // file is complete when the menu is rebuilt.
                MainWindow.TheMainWindow.ScriptView.RefreshTemplateMenu();
                return true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            return false;
        }

        /// <summary>
        /// Replaces the selection with the literal tag text, or inserts it at the caret if nothing
        /// is selected. The three handlers that follow do the same with their own tag text. Each
        /// tag starts with a space so it stays apart from the word before it.
        /// </summary>
        private void tagClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                    rtbEditBlock.SelectedText = " {Clear}";
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private void tagKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                    rtbEditBlock.SelectedText = " {Key=N}";
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private void tagNameTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                    rtbEditBlock.SelectedText = " {NameTag}";
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private void tagBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                    rtbEditBlock.SelectedText = " {Background=No}";
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Adds a block to the current slide, built from the group's RenderBlockDefaults. The copy
        /// is made without text and then given the defaults' RTF, so the new block starts with the
        /// default text and formatting. This requires the slide to have a SlideGroup.
        /// </summary>
        private void newRenderBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentEditSlide != null)
                {
                    string Old = Program.XML<MediaSlide>(CurrentEditSlide);

                    RenderBlock rb = CurrentEditSlide.SlideGroup.RenderBlockDefaults.MakeCopyWithoutText();
                    // ParentSlide is set before the block is added, so the block is already tied
                    // to the slide when it joins the list.
                    rb.ParentSlide = CurrentEditSlide;
                    rb.RTF = CurrentEditSlide.SlideGroup.RenderBlockDefaults.RTF;

                    CurrentEditSlide.RenderBlocks.Add(rb);


                    CurrentEditSlide.ID = Guid.NewGuid();  // make this slide ID unique
                    CurrentEditSlide.DoUpdate("Add Block");

                    MainWindow.History.UpdateSlide(Old, Program.XML(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
                    MainWindow.History.SetUndoPoint("Add Block");
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private void pastePlainTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Pasting in the Text format drops the clipboard's formatting. The pasted text
                // takes the formatting at the insertion point.
                if (rtbEditBlock != null)
                    rtbEditBlock.Paste(System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text));
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

        }

        /// <summary>
        /// Moves the text from the caret to the end of the block into a new slide made by
        /// ScriptView.InsertSlide. The current slide keeps only the text before the caret. Both
        /// changes go into the history.
        /// </summary>
        private void splitSlideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbEditBlock != null)
                {
                    Control p = rtbEditBlock.Parent;
                    if (p == null)
                        return;
                    RenderBlock rb = p.Tag as RenderBlock;
                    if (rb == null)
                        return;

                    // SpliitSeq is a letter that counts splits. A space means the slide has not
                    // been split, 'a' is used for the first split, and once it reaches 'z' no more
                    // splits are allowed. For example, the first split of a slide holding ' ' sets
                    // it to 'a', and the new slide gets 'b'. Splitting that new slide then gives
                    // the next new slide 'c'.
                    if (CurrentEditSlide.SpliitSeq == ' ')
                        CurrentEditSlide.SpliitSeq = 'a';
                    else if (CurrentEditSlide.SpliitSeq == 'z')
                        return;                                     // no more splits allowed

                    char SearchFor = CurrentEditSlide.SpliitSeq;
                    // Setting SelectionLength keeps SelectionStart where it is, and the control
                    // limits the length to the text that remains. So this selects from the caret
                    // to the end: with "Line1 Line2" and the caret before "Line2", only "Line2" is
                    // selected.
                    rtbEditBlock.SelectionLength = rtbEditBlock.TextLength;
                    string str = rtbEditBlock.SelectedRtf;
                    // Deleting the selected text before the commit means the current block is
                    // saved with only the text that came before the caret.
                    rtbEditBlock.SelectedText = "";

                    // The commit writes the shortened text, detaches the box and sets its own
                    // "Change Text" undo point. A split therefore leaves two undo points, this one
                    // and "Split".
                    CommitTextEdit();

                    rtbEditBlock.Visible = false;

                    MediaSlide mr = MainWindow.TheMainWindow.ScriptView.InsertSlide(CurrentEditSlide);
                    // The new slide must have at least one block. If it has none, indexing throws,
                    // and the catch logs the error.
                    mr.RenderBlocks[0].RTF = str;
                    mr.SpliitSeq = SearchFor; // the next split reads this for starting letter
                    mr.SpliitSeq++;
                    mr.ID = Guid.NewGuid();
                    mr.DoUpdate("Split");

                    // The whole new slide is recorded as an insertion, at its own group index and
                    // slide index.
                    MainWindow.History.InsertSlide(Program.XML<MediaSlide>(mr), mr.SlideGroup.Index, mr.Index);
                    MainWindow.History.SetUndoPoint("Split");

                    // Rebuilds the editor's slide panels so the inserted slide shows up. This
                    // casts the first child of imgSlide to Panel and throws if that child is
                    // missing or of another type.
                    SetupSlides((Panel)imgSlide.Controls[0]);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Fills only the selected tab from the current slide, its group, or the block being
        /// edited. It returns at once if the flag is already set. While it runs, it sets the flag
        /// so the control changes it makes are not written back by their handlers, and the finally
        /// block clears it again.
        /// </summary>
        public void UpdatePropertyTabs()
        {
            if (IgnorePropertyChanges)
                return;

            try
            {
                IgnorePropertyChanges = true;

                if (tabProperties.SelectedTab.Name == tabInfo.Name)
                {
                    // The fields are cleared first, so nothing from an earlier slide stays when
                    // there is no group to show.
                    tbSlideGroupTitle.Text = "";
                    tbGroupAuthor.Text = "";
                    tbGroupCopyright.Text = "";
                    tbGroupLicense.Text = "";
                    tbSlideGroupSound.Text = "";
                    tbGroupAutoFilePath.Text = "";
                    ckGroupAutoSave.Checked = false;

                    if (CurrentEditSlide != null && CurrentEditSlide.SlideGroup != null)
                    {
                        foreach (Control c in tabInfo.Controls)
                            c.Enabled = true;

                        tbSlideGroupTitle.Text = CurrentEditSlide.SlideGroup.Title;
                        tbGroupAuthor.Text = CurrentEditSlide.SlideGroup.Author;
                        tbGroupCopyright.Text = CurrentEditSlide.SlideGroup.Copyright;
                        tbGroupLicense.Text = CurrentEditSlide.SlideGroup.License;
                        ckGroupAutoSave.Checked = (!string.IsNullOrEmpty(CurrentEditSlide.SlideGroup.AutoSaveFile) ? true : false);
                        // The path is shown relative to the slide group folder. For example,
                        // "<SlideGroupPath>\Song.xml" is shown as "..\Song.xml". Replace changes
                        // every place the folder path appears, not only at the start.
                        if(CurrentEditSlide.SlideGroup.AutoSaveFile != null)
                            tbGroupAutoFilePath.Text = CurrentEditSlide.SlideGroup.AutoSaveFile.Replace(Program.SlideGroupPath, "..");
                        tbSlideGroupSound.Text = CurrentEditSlide.SlideGroup.SoundTrack;
                    }
                    else
                    {
                        foreach (Control c in tabInfo.Controls)
                            c.Enabled = false;
                    }
                }
                else if (tabProperties.SelectedTab.Name == slideTab.Name)
                {
                    // Resets the tab and hides the video-only options. They are shown again only
                    // when the background is a video file.
                    txtBackgroundImage.Text = "";
                    cmbStretchMode.SelectedIndex = -1;
                    ckLoopVideo.Checked = false;
                    ckLoopVideo.Visible = false;
                    ckAutoAdvanceAtEnd.Checked = false;
                    ckAutoAdvanceAtEnd.Visible = false;

                    if (CurrentEditSlide != null  && CurrentEditSlide.SlideGroup != null)
                    {

                        foreach (Control c in slideTab.Controls)
                            c.Enabled = true;

                        txtBackgroundImage.Text = CurrentEditSlide.Background.OriginalImageFile;

                        // The list index is one less than the System.Windows.Media.Stretch value
                        // (None=0, Fill=1, Uniform=2, UniformToFill=3). So Fill shows as index 0,
                        // and None gives -1, which means no selection.
                        // cmbStretchMode_SelectedIndexChanged maps the index back by adding 1.
                        cmbStretchMode.SelectedIndex = (int)CurrentEditSlide.StretchMode - 1;

                        if (RenderBlock.IsVideoFile(txtBackgroundImage.Text))
                        {
                            ckLoopVideo.Checked = CurrentEditSlide.LoopBackground;
                            ckLoopVideo.Visible = true;

                            ckAutoAdvanceAtEnd.Checked = CurrentEditSlide.AdvanceAtEnd;
                            ckAutoAdvanceAtEnd.Visible = true;
                        }

                        // These values are kept so each slide in the group can be compared with
                        // the current slide below.
                        string ImageFile = CurrentEditSlide.Background.OriginalImageFileName;
                        int StretchMode = (int)CurrentEditSlide.StretchMode;
                        bool Loop = CurrentEditSlide.LoopBackground;
                        bool Aae = CurrentEditSlide.AdvanceAtEnd;

                        // A background file name that starts with "color" under the temp path
                        // (RenderBlock.GetBackgroundColorText) means a plain colour background with
                        // no image or video, so stretch does not apply.
                        if (ImageFile.StartsWith(Path.Combine(Program.TempPath, "color")))
                        {
                            cboBackColor.Color = CurrentEditSlide.Background.BackgroundColor;
                            rdBtnColor.Checked = true;
                            txtBackgroundImage.Text = "";
                            cmbStretchMode.Enabled = false;
                        }
                        else
                        {
                            cboBackColor.Color = System.Drawing.Color.Black;
                            rdBtnImage.Checked = true;
                            cmbStretchMode.Enabled = true;
                        }

                        // The box starts ticked and is cleared at the first slide whose background
                        // file name, stretch mode, loop or advance-at-end setting differs. So it
                        // shows whether the whole group shares these settings.
                        ckAllSlides.Checked = true;
                        foreach (MediaSlide s in CurrentEditSlide.SlideGroup.Slides)
                        {
                            if ((ImageFile != s.Background.OriginalImageFileName) || (StretchMode != (int)s.StretchMode)
                                || (Loop != s.LoopBackground) || (Aae != s.AdvanceAtEnd))
                            {
                                ckAllSlides.Checked = false;
                                break;
                            }
                        }

                        // AutoAdvance is stored in milliseconds and shown in seconds with one
                        // decimal place, so 2500 shows as "2.5". Zero or a negative value leaves
                        // the field blank.
                        if (CurrentEditSlide.AutoAdvance > 0)
                            nudAutoAdvance.Text = ((double)CurrentEditSlide.AutoAdvance / 1000).ToString("#0.0");
                        else
                            nudAutoAdvance.Text = "";

                        {
                            // The transition is shown by its class name, followed by its direction
                            // when the direction is not zero.
                            string Trans = CurrentEditSlide.Transition.GetType().Name;
                            if (CurrentEditSlide.Transition.Direction != 0)
                                Trans += " " + CurrentEditSlide.Transition.Direction.ToString();

                            cmTransition.Text = Trans;
                            if (CurrentEditSlide.Transition != null && CurrentEditSlide.Transition.TransitionTime > 0)
                                nudTransition.Text = ((double)CurrentEditSlide.Transition.TransitionTime / 1000).ToString("#0.0");
                            else
                                nudTransition.Text = "";

                            tbSlideGroupHeight.Text = CurrentEditSlide.SlideGroup.SlideSize.Height.ToString();
                            tbSlideGroupWidth.Text = CurrentEditSlide.SlideGroup.SlideSize.Width.ToString();
                        }
                    }
                    else
                    {
                        foreach (Control c in slideTab.Controls)
                            c.Enabled = false;
                    }
                }
                else if (tabProperties.SelectedTab.Name == textTab.Name)
                {
                    // Gets the block from the edit box's parent panel. If there is none, the text
                    // tab's controls are disabled and the method returns, and the finally block
                    // still clears the flag.
                    RenderBlock rb = null;
                    Control p = rtbEditBlock.Parent;
                    if (p != null)
                        rb = p.Tag as RenderBlock;
                    if (rb == null)
                    {
                        foreach (Control c in textTab.Controls)
                            c.Enabled = false;
                        return;
                    }
                    else
                    {
                        foreach (Control c in textTab.Controls)
                            c.Enabled = true;
                    }

                    tbObjOutlineWidth.Text = rb.OutlineWidth.ToString();
                    tbObjShadowWidth.Text = rb.ShadowOffset.Width.ToString();
                    tbObjShadowHeight.Text = rb.ShadowOffset.Height.ToString();

                    // Each bound is cut to a whole number before it is shown, so a left edge of
                    // 12.7 shows as "12".
                    windowLeftTB.Text = ((int)rb.Bounds.Left).ToString();
                    windowTopTB.Text = ((int)rb.Bounds.Top).ToString();
                    windowWidthTB.Text = ((int)rb.Bounds.Width).ToString();
                    windowHeightTB.Text = ((int)rb.Bounds.Height).ToString();

                    // Focus goes back to the edit box so typing continues in the block after the
                    // refresh.
                    rtbEditBlock.Focus();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
            finally
            {
                IgnorePropertyChanges = false;
            }
        }

        /// <summary>
        /// Applies the chosen stretch mode to the current slide, and to every slide in the group
        /// when the all-slides box is ticked. One undo point covers both history entries. Index 0
        /// becomes Fill and -1 becomes None.
        /// </summary>
        private void cmbStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IgnorePropertyChanges)
                return;

            try
            {
                MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;
                IgnorePropertyChanges = true;


                if (CurrentEditSlide != null)
                {
                    string Old = Program.XML<MediaSlide>(CurrentEditSlide);

                    CurrentEditSlide.StretchMode = (Stretch)(cmbStretchMode.SelectedIndex + 1);

                    CurrentEditSlide.DoUpdate("Set Scale Mode");

                    MainWindow.History.UpdateSlide(Old, Program.XML<MediaSlide>(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
                }

                // This change is made while the flag is set, so any handler that checks the flag
                // does not react to it.
                if (ckLoopVideo.Checked)              // can't have both options
                    ckAutoAdvanceAtEnd.Checked = false;

                if (ckAllSlides.Checked && CurrentEditSlide.SlideGroup != null)
                {
                    string Old = Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup);

                    foreach (MediaSlide s in CurrentEditSlide.SlideGroup.Slides)
                    {
                        s.StretchMode = (Stretch)(cmbStretchMode.SelectedIndex + 1);

                        s.DoUpdate("Set Scale Mode");
                    }
                    MainWindow.History.UpdateSlideGroup(Old, Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup), CurrentEditSlide.SlideGroup.Index);
                }
                // The undo point is set after both the slide entry and the group entry, so one
                // undo reverses the slide and the whole group together.
                MainWindow.History.SetUndoPoint("Scale Mode");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
            finally
            {
                IgnorePropertyChanges = false;
                MainWindow.TheMainWindow.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the current slide's background to loop or not. It always clears the slide's
        /// advance-at-end setting, whichever way the box was changed. With the all-slides box
        /// ticked, it copies the loop setting to every slide in the group and clears their
        /// advance-at-end setting too.
        /// </summary>
        private void ckLoopVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (IgnorePropertyChanges)
                return;

            try
            {
                MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;
               IgnorePropertyChanges = true;


                if (CurrentEditSlide != null)
                {
                    string Old = Program.XML<MediaSlide>(CurrentEditSlide);
                    CurrentEditSlide.LoopBackground = ckLoopVideo.Checked;

                    CurrentEditSlide.AdvanceAtEnd = false;
                    CurrentEditSlide.DoUpdate("Set Loop");

                    MainWindow.History.UpdateSlide(Old, Program.XML<MediaSlide>(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
                }

                // Looping and advancing at the end are kept apart, so ticking loop clears the
                // advance box. The flag is set while this happens.
                if (ckLoopVideo.Checked)              // can't have both options
                    ckAutoAdvanceAtEnd.Checked = false;


                if (ckAllSlides.Checked && CurrentEditSlide.SlideGroup != null)
                {
                    string Old = Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup);

                    foreach (MediaSlide s in CurrentEditSlide.SlideGroup.Slides)
                    {
                        s.LoopBackground = CurrentEditSlide.LoopBackground;
                        s.AdvanceAtEnd = false;
                        s.DoUpdate("Set Loop");
                    }

                    MainWindow.History.UpdateSlideGroup(Old, Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup), CurrentEditSlide.SlideGroup.Index);
                }
                // One undo point covers the slide entry and any group entry recorded above.
                MainWindow.History.SetUndoPoint("Loop Mode");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
                return;
            }
            finally
            {
                IgnorePropertyChanges = false;
                MainWindow.TheMainWindow.Cursor = Cursors.Default;
            }
        }
    }
}
