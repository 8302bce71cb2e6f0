/*
 * A dialog that copies chosen formatting from the first slide on the clipboard onto the slides or
 * slide groups selected in the main window's script view. The constructor reads the clipboard once
 * and stores the source font, colour, transition, background and auto-advance in private fields.
 * It enables a checkbox only when that property's source was found, and ProcessMS reads these
 * fields only for checked boxes. btnApply_Click sends every target slide through ProcessMS, which
 * rewrites each slide and records its before and after XML with the history. Apply then sets a
 * single undo point for the whole batch.
 */
using System;
using System.Windows.Forms;

namespace LiveMixApplication
{
    public class PasteSpecial : Form
    {
        /// <summary>
        /// Font of the first character of the source text. It stays null unless InitPasteSpecial
        /// finds text, and the font checkboxes are enabled only after it has been set.
        /// </summary>
        System.Drawing.Font MyFont=null;
        /// <summary>
        /// Colour of that same first character. It is applied only when FontColorCB is checked.
        /// </summary>
        System.Drawing.Color MyColor;
        /// <summary>
        /// Transition of the source slide. When it is null, TransitionCB stays disabled, so
        /// ProcessMS never dereferences it.
        /// </summary>
        Transition PSTrans=null;
        /// <summary>
        /// Background of the source slide. The same null rule as PSTrans applies through
        /// BackgroundCB.
        /// </summary>
        RenderBlock PSBackground=null;
        /// <summary>
        /// Auto-advance value of the source slide. It is an int, so it always has a value once a
        /// source slide is read.
        /// </summary>
        int PSAutoadvance;
        System.ComponentModel.IContainer components=null;

        private CheckBox FontNameCB;
        private GroupBox groupBox1;
        private CheckBox TransitionCB;
        private CheckBox BackgroundCB;
        private CheckBox FontSizeCB;
        private Button btnClose;
        private Button btnApply;
        private CheckBox FontStyleCB;
        private CheckBox FontColorCB;
        private PictureBox FontColorPreview;
        private CheckBox AutoAdvanceCB;

        /// <summary>
        /// The source is the first slide of the "Slides" clipboard data that Copy wrote: its first
        /// text block gives the font and colour, and it gives the transition, background and
        /// auto-advance. A box whose source is missing stays disabled.
        /// </summary>
        public PasteSpecial()
        {
            InitializeComponent();
            FontNameCB.Enabled = false;
            FontSizeCB.Enabled = false;
            FontStyleCB.Enabled = false;
            FontColorCB.Enabled = false;
            TransitionCB.Enabled = false;
            BackgroundCB.Enabled = false;
            AutoAdvanceCB.Enabled = false;
            try
            {
                if (Clipboard.ContainsData("Slides"))
                {
                    MediaSlide[] Slides = null;
                    // Slides is assigned through the ref argument from the clipboard's text. If it
                    // comes back null, Slides.Length throws and the catch below logs the
                    // exception.
                    Program.FromXML(ref Slides, Clipboard.GetData("Slides").ToString());
                    if (Slides.Length > 0)
                    {
                        MediaSlide Source = Slides[0];
                        // Only the first block with non-empty RTF supplies the font. The break
                        // keeps later blocks from overwriting it. With no such block, the font
                        // boxes stay disabled.
                        foreach (RenderBlock rb in Source.RenderBlocks)
                        {
                            if (rb.RTF.Length > 0)
                            {
                                InitPasteSpecial(rb.RTF);
                                break;
                            }
                        }
                        PSTrans = Source.Transition;
                        TransitionCB.Enabled = (PSTrans != null);
                        PSBackground = Source.Background;
                        BackgroundCB.Enabled = (PSBackground != null);
                        PSAutoadvance = Source.AutoAdvance;
                        AutoAdvanceCB.Enabled = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure leaves every box not yet enabled still disabled. The dialog still
                // opens, with fewer options.
                Program.WriteAppException(e);
            }
        }

        /// <summary>
        /// Takes its values from the first character of the source RTF; when the text is empty, the
        /// font checkboxes stay disabled and MyFont stays null.
        /// </summary>
        private void InitPasteSpecial(string TheRTF)
        {
            try
            {
                // A hidden RichTextBox serves only to parse the RTF, so the selection properties
                // can report per-character formatting.
                RichTextBox cr = new RichTextBox();
                cr.Rtf = TheRTF;
                if (cr.Text.Length > 0)
                {
                    FontNameCB.Enabled = true;
                    FontSizeCB.Enabled = true;
                    FontStyleCB.Enabled = true;
                    FontColorCB.Enabled = true;

                    // Selecting one character makes SelectionFont and SelectionColor describe just
                    // that character. For example, text starting with a 24pt bold Arial character
                    // gives "Font Name: Arial", "Font Size: 24" and "Font Style: Bold".
                    cr.Select(0, 1);
                    MyFont = cr.SelectionFont;
                    FontNameCB.Text = "Font Name: " + MyFont.FontFamily.Name;
                    FontSizeCB.Text = "Font Size: " + MyFont.SizeInPoints;
                    FontStyleCB.Text = "Font Style: " + MyFont.Style;
                    FontColorPreview.BackColor = cr.SelectionColor;
                    MyColor = cr.SelectionColor;
                }
                cr.Dispose();
            }
            catch (Exception e)
            {
                Program.WriteAppException(e);
            }
        }

        private void PasteSpecial_Load(object sender, EventArgs e)
        {
            // Centres the dialog over its owner each time it loads.
            this.CenterToParent();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset in the finally block, whether Apply succeeds or throws.
                MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;
                // When groups are selected, every slide in them is processed and one group-level
                // undo point is set; otherwise only the selected slides are processed, under one
                // undo point too.
                if (MainWindow.TheMainWindow.ScriptView.SelectedSlideGroups.Length>0)
                {
                    foreach (SlideGroup theGroup in MainWindow.TheMainWindow.ScriptView.SelectedSlideGroups)
                    {
                        // For each block
                        foreach (MediaSlide ms in theGroup.Slides)
                        {
                            ProcessMS(ms);
                        }
                    }

                    MainWindow.History.SetUndoPoint("Paste Special slide groups");
                }
                else
                {
                    // For each block
                    foreach (MediaSlide ms in MainWindow.TheMainWindow.ScriptView.SelectedSlides)
                    {
                        ProcessMS(ms);
                    }

                    MainWindow.History.SetUndoPoint("Paste Special slides");
                }

                // The dialog closes only when every slide has been processed without an exception.
                Close();
            }
            catch (Exception ec)
            {
                Program.WriteAppException(ec);
                // The slides changed before the failure still make one undo step.
                MainWindow.History.SetUndoPoint("Paste Special");
            }
            finally
            {
                MainWindow.TheMainWindow.Cursor = Cursors.Default;
            }
        }

        private void ProcessMS(MediaSlide ms)
        {
            // Snapshot taken before any change, so the history entry can restore the slide's
            // previous state.
            string OldXML = Program.XML(ms);
            try
            {


                // For each render block
                foreach (RenderBlock rb in ms.RenderBlocks)
                {
                    // Run through the RenderBlock textbox and change any differences
                    RichTextBox cr = new RichTextBox();
                    cr.Rtf = rb.RTF;
                    if (cr.Text.Length > 0)
                    {
                        // Every character is rebuilt on its own, so properties whose box is
                        // unchecked keep each character's current value. For example, a 12pt
                        // italic Times character with only Font Size checked and MyFont at 24
                        // becomes 24pt italic Times.
                        for (int i = 0; i < cr.Text.Length; i++)
                        {
                            cr.Select(i, 1);
                            string fn = cr.SelectionFont.Name;
                            if (FontNameCB.Checked)
                                fn = MyFont.Name;
                            float fs = cr.SelectionFont.Size;
                            if (FontSizeCB.Checked)
                                fs = MyFont.Size;
                            System.Drawing.FontStyle nfs = cr.SelectionFont.Style;
                            if (FontStyleCB.Checked)
                                nfs = MyFont.Style;
                            System.Drawing.Color fc = cr.SelectionColor;
                            if (FontColorCB.Checked)
                                fc = MyColor;
                            System.Drawing.Font nf = new System.Drawing.Font(fn, fs, nfs);
                            cr.SelectionFont = nf;
                            nf.Dispose();
                            cr.SelectionColor = fc;
                        }
                    }
                    // The RTF is written back even when the block has no text, so it always comes
                    // from the control after parsing.
                    rb.RTF = cr.Rtf;
                    cr.Dispose();
                }

                Transition newTrans = ms.Transition.MakeCopy();
                // PSTrans is used only when TransitionCB is checked, and that box is enabled only
                // when PSTrans is not null.
                if (TransitionCB.Checked)
                    newTrans = PSTrans.MakeCopy();
                ms.Transition = newTrans;

                // The slide keeps its own background unless BackgroundCB is checked. Either choice
                // passes through MakeCopyWithoutText before it is assigned.
                RenderBlock newBackground = ms.Background.MakeCopyWithoutText();
                if (BackgroundCB.Checked)
                    newBackground = PSBackground.MakeCopyWithoutText();
                ms.Background = newBackground.MakeCopyWithoutText();

                if(AutoAdvanceCB.Checked)
                    ms.AutoAdvance = PSAutoadvance;

                // The slide receives a new ID every time the paste is applied.
                ms.ID = Guid.NewGuid();

                ms.DoUpdate("Pasted slide properties without text");

                // The group and slide indexes tell the history which slide the before and after
                // XML belong to.
                MainWindow.History.UpdateSlide(OldXML, Program.XML(ms), ms.SlideGroup.Index, ms.Index);
            }
            catch (Exception ec)
            {
                Program.WriteAppException(ec);
                // A slide left half changed is still recorded for undo, and the failure stops
                // btnApply_Click, so the dialog stays open.
                MainWindow.History.UpdateSlide(OldXML, Program.XML(ms), ms.SlideGroup.Index, ms.Index);
                throw;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit dispose, not from a finaliser.
            if( disposing )
            {
                if ( components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.FontNameCB = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FontColorPreview = new System.Windows.Forms.PictureBox();
            this.FontColorCB = new System.Windows.Forms.CheckBox();
            this.BackgroundCB = new System.Windows.Forms.CheckBox();
            this.TransitionCB = new System.Windows.Forms.CheckBox();
            this.FontStyleCB = new System.Windows.Forms.CheckBox();
            this.FontSizeCB = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.AutoAdvanceCB = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontColorPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // FontNameCB
            // 
            this.FontNameCB.AutoSize = true;
            this.FontNameCB.Location = new System.Drawing.Point(6, 19);
            this.FontNameCB.Name = "FontNameCB";
            this.FontNameCB.Size = new System.Drawing.Size(47, 17);
            this.FontNameCB.TabIndex = 0;
            this.FontNameCB.Text = "None";
            this.FontNameCB.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.AutoAdvanceCB);
            this.groupBox1.Controls.Add(this.FontColorPreview);
            this.groupBox1.Controls.Add(this.FontColorCB);
            this.groupBox1.Controls.Add(this.BackgroundCB);
            this.groupBox1.Controls.Add(this.TransitionCB);
            this.groupBox1.Controls.Add(this.FontStyleCB);
            this.groupBox1.Controls.Add(this.FontSizeCB);
            this.groupBox1.Controls.Add(this.FontNameCB);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 182);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Text Properties to Paste To Slide";
            // 
            // FontColorPreview
            // 
            this.FontColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FontColorPreview.Location = new System.Drawing.Point(78, 87);
            this.FontColorPreview.Name = "FontColorPreview";
            this.FontColorPreview.Size = new System.Drawing.Size(53, 17);
            this.FontColorPreview.TabIndex = 4;
            this.FontColorPreview.TabStop = false;
            // 
            // FontColorCB
            // 
            this.FontColorCB.AutoSize = true;
            this.FontColorCB.Location = new System.Drawing.Point(6, 87);
            this.FontColorCB.Name = "FontColorCB";
            this.FontColorCB.Size = new System.Drawing.Size(74, 17);
            this.FontColorCB.TabIndex = 5;
            this.FontColorCB.Text = "Font Color";
            this.FontColorCB.UseVisualStyleBackColor = true;
            // 
            // BackgroundCB
            // 
            this.BackgroundCB.AutoSize = true;
            this.BackgroundCB.Location = new System.Drawing.Point(6, 133);
            this.BackgroundCB.Name = "BackgroundCB";
            this.BackgroundCB.Size = new System.Drawing.Size(110, 17);
            this.BackgroundCB.TabIndex = 4;
            this.BackgroundCB.Text = "Background";
            this.BackgroundCB.UseVisualStyleBackColor = true;
            // 
            // TransitionCB
            // 
            this.TransitionCB.AutoSize = true;
            this.TransitionCB.Location = new System.Drawing.Point(6, 110);
            this.TransitionCB.Name = "TransitionCB";
            this.TransitionCB.Size = new System.Drawing.Size(98, 17);
            this.TransitionCB.TabIndex = 3;
            this.TransitionCB.Text = "Transition";
            this.TransitionCB.UseVisualStyleBackColor = true;
            // 
            // FontStyleCB
            // 
            this.FontStyleCB.AutoSize = true;
            this.FontStyleCB.Location = new System.Drawing.Point(6, 65);
            this.FontStyleCB.Name = "FontStyleCB";
            this.FontStyleCB.Size = new System.Drawing.Size(73, 17);
            this.FontStyleCB.TabIndex = 2;
            this.FontStyleCB.Text = "Font Style";
            this.FontStyleCB.UseVisualStyleBackColor = true;
            // 
            // FontSizeCB
            // 
            this.FontSizeCB.AutoSize = true;
            this.FontSizeCB.Location = new System.Drawing.Point(6, 42);
            this.FontSizeCB.Name = "FontSizeCB";
            this.FontSizeCB.Size = new System.Drawing.Size(70, 17);
            this.FontSizeCB.TabIndex = 1;
            this.FontSizeCB.Text = "Font Size";
            this.FontSizeCB.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(197, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(116, 200);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // AutoAdvanceCB
            // 
            this.AutoAdvanceCB.AutoSize = true;
            this.AutoAdvanceCB.Location = new System.Drawing.Point(6, 156);
            this.AutoAdvanceCB.Name = "AutoAdvanceCB";
            this.AutoAdvanceCB.Size = new System.Drawing.Size(94, 17);
            this.AutoAdvanceCB.TabIndex = 6;
            this.AutoAdvanceCB.Text = "AutoAdvance";
            this.AutoAdvanceCB.UseVisualStyleBackColor = true;
            // 
            // PasteSpecial
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(284, 231);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasteSpecial";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Paste Special";
            this.Load += new System.EventHandler(this.PasteSpecial_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontColorPreview)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
