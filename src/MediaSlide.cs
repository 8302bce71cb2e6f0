using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    /// <summary>
    /// One slide of a slide group: a background block, the text and image blocks drawn over it,
    /// and how the slide is shown (transition, auto-advance, looping background).
    /// </summary>
    public class MediaSlide
    {
        public event EventHandler<EventArgs<string>> SlideUpdated;

        [XmlIgnore]
        public SlideGroup SlideGroup;

        [XmlIgnore]
        public DataGridViewRow GridRow;

        private RenderBlock _Background;
        private List<RenderBlock> _RenderBlocks;

        public Transition Transition;

        /// <summary>
        /// Time in milliseconds after which the slide moves on by itself; 0 is off.
        /// </summary>
        public int AutoAdvance;
        public bool LoopBackground;
        public bool AdvanceAtEnd;

        /// <summary>
        /// Key of the rendered images of this slide; a new ID makes them be drawn again.
        /// </summary>
        public Guid ID;
        public string Title;

        /// <summary>
        /// ' ' for a slide that is never split, 'a'..'z' for the parts of a split slide.
        /// </summary>
        public char SpliitSeq;
        public System.Drawing.Size ZoomPercent;

        public MediaSlide()
        {
            _RenderBlocks = new List<RenderBlock>();
            Transition = new Fade(800);
            ID = Guid.NewGuid();
            SpliitSeq = ' ';
            ZoomPercent = new System.Drawing.Size(100, 100);
        }

        /// <summary>
        /// A slide holding Text in one text block over a black background the size of the
        /// group's slides (the default slide size when SlideGroup is null).
        /// </summary>
        public MediaSlide(SlideGroup SlideGroup, string Text)
            : this()
        {
            try
            {
                this.SlideGroup = SlideGroup;

                System.Drawing.Size Size = Properties.Settings.Default.ScreenPixelSize;
                if (SlideGroup != null)
                {
                    Size = SlideGroup.SlideSize;
                }

                System.Windows.Rect Bounds = new System.Windows.Rect(0, 0, Size.Width, Size.Height);
                Background = new RenderBlock(this, Bounds, System.Windows.Media.Colors.Black);

                RenderBlock TextBlock = new RenderBlock(this, Bounds, (string)null);
                TextBlock.BackgroundColor = System.Drawing.Color.Transparent;
                TextBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                TextBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                TextBlock.RTF = TextToRTF(Text);
                _RenderBlocks.Add(TextBlock);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Position of the slide in its group, read afresh each time since the grid removes
        /// slides from the list directly.
        /// </summary>
        [XmlIgnore]
        public int Index
        {
            get
            {
                if (SlideGroup == null)
                {
                    return -1;
                }

                return SlideGroup.Slides.IndexOf(this);
            }
        }

        public RenderBlock Background
        {
            get
            {
                return _Background;
            }
            set
            {
                _Background = value;
                if (_Background != null)
                {
                    _Background.ParentSlide = this;
                }
            }
        }

        public List<RenderBlock> RenderBlocks
        {
            get
            {
                // Blocks read back from XML do not know their slide yet.
                foreach (RenderBlock Block in _RenderBlocks)
                {
                    Block.ParentSlide = this;
                }

                return _RenderBlocks;
            }
            set
            {
                _RenderBlocks = value;
            }
        }

        /// <summary>
        /// The stretch of the background; the background block keeps it.
        /// </summary>
        [XmlIgnore]
        public Stretch StretchMode
        {
            get
            {
                if (Background == null)
                {
                    return Stretch.Uniform;
                }

                return Background.StretchMode;
            }
            set
            {
                if (Background != null)
                {
                    Background.StretchMode = value;
                }
            }
        }

        /// <summary>
        /// The plain text of all blocks, one block a line, with the fields ({title}, ...) as
        /// they were typed.
        /// </summary>
        [XmlIgnore]
        public string Text
        {
            get
            {
                try
                {
                    List<string> Lines = new List<string>();

                    foreach (RenderBlock Block in RenderBlocks)
                    {
                        if (!String.IsNullOrEmpty(Block.RTF))
                        {
                            Lines.Add(MediaViewerCtrl.GetTextFromRTF(Block.RTF));
                        }
                    }

                    return String.Join("\n", Lines.ToArray());
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }

                return "";
            }
        }

        /// <summary>
        /// The text as the slide shows it, the fields replaced by the group's values.
        /// </summary>
        [XmlIgnore]
        public string DisplayText
        {
            get
            {
                string RawText = Text;

                if (SlideGroup == null)
                {
                    return RawText;
                }

                return RenderBlock.ReplaceTextFields(RawText, SlideGroup);
            }
        }

        public void DoUpdate(string UpdateName)
        {
            try
            {
                Program.WriteAppLog(LogLevelNumber.Minor, "MediaSlide.DoUpdate: " + UpdateName);
                if (SlideUpdated != null)
                {
                    SlideUpdated(this, new EventArgs<string>(UpdateName));
                }
                if (SlideGroup != null)
                {
                    SlideGroup.DoUpdate(UpdateName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Takes every saved value of From (blocks copied, not shared); the slide keeps its group
        /// and grid row.
        /// </summary>
        public void Copy(MediaSlide From)
        {
            try
            {
                Background = CopyBlock(From.Background);
                List<RenderBlock> Blocks = new List<RenderBlock>();
                foreach (RenderBlock Block in From.RenderBlocks)
                {
                    Blocks.Add(CopyBlock(Block));
                }
                RenderBlocks = Blocks;
                Transition = From.Transition.MakeCopy();
                AutoAdvance = From.AutoAdvance;
                LoopBackground = From.LoopBackground;
                AdvanceAtEnd = From.AdvanceAtEnd;
                ID = From.ID;
                Title = From.Title;
                SpliitSeq = From.SpliitSeq;
                ZoomPercent = From.ZoomPercent;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// A new slide with this slide's background and settings and no blocks.
        /// </summary>
        public MediaSlide MakeCopyWithoutText()
        {
            try
            {
                MediaSlide NewSlide = new MediaSlide();
                NewSlide.Background = CopyBlock(Background);
                NewSlide.Transition = Transition.MakeCopy();
                NewSlide.AutoAdvance = AutoAdvance;
                NewSlide.LoopBackground = LoopBackground;
                NewSlide.AdvanceAtEnd = AdvanceAtEnd;
                NewSlide.ZoomPercent = ZoomPercent;
                NewSlide.Title = Title;
                NewSlide.SpliitSeq = SpliitSeq;
                return NewSlide;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        /// <summary>
        /// RTF of Text in the style of a new text block: white Arial, centred.
        /// </summary>
        internal static string TextToRTF(string Text)
        {
            using (RichTextBox RtfBox = new RichTextBox())
            {
                RtfBox.Text = Text;
                RtfBox.SelectAll();
                RtfBox.SelectionFont = new System.Drawing.Font("Arial", 48);
                RtfBox.SelectionColor = System.Drawing.Color.White;
                RtfBox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                return RtfBox.Rtf;
            }
        }

        private static RenderBlock CopyBlock(RenderBlock Block)
        {
            if (Block == null)
            {
                return null;
            }

            RenderBlock NewBlock = Block.MakeCopyWithoutText();
            NewBlock.RTF = Block.RTF;
            return NewBlock;
        }
    }
}
