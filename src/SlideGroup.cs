using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    /// <summary>
    /// A titled run of slides (a song, a set of pictures, a presentation) with what the slides
    /// share: size, credits, soundtrack and the transition into the group.
    /// </summary>
    /// <remarks>
    /// Not IEnumerable on purpose: XmlSerializer would then write only the slides. GetEnumerator
    /// is enough for foreach.
    /// </remarks>
    [XmlInclude(typeof(PPTSlideGroup))]
    public class SlideGroup
    {
        public List<MediaSlide> Slides;

        [XmlIgnore]
        public DataGridViewRow GridRow;

        public Transition Transition;
        public bool Loop;
        public string Title;
        public string Author;
        public string Copyright;
        public string License;
        public string SoundTrack;

        /// <summary>
        /// File the group is saved to again on every change; empty or null for none.
        /// </summary>
        public string AutoSaveFile;
        public System.Drawing.Size SlideSize;
        public double FontSizeFactor;

        private RenderBlock _RenderBlockDefaults;

        public SlideGroup()
        {
            Slides = new List<MediaSlide>();
            Transition = new Fade(800);
            Title = "";
            License = Properties.Settings.Default.DefaultLicense;
            SlideSize = Properties.Settings.Default.ScreenPixelSize;
            FontSizeFactor = 1.0;
        }

        public override string ToString()
        {
            return Title;
        }

        public int Count
        {
            get
            {
                return Slides.Count;
            }
        }

        public MediaSlide this[int Index]
        {
            get
            {
                return Slides[Index];
            }
        }

        public IEnumerator<MediaSlide> GetEnumerator()
        {
            return Slides.GetEnumerator();
        }

        /// <summary>
        /// Position of the group in the program's list.
        /// </summary>
        [XmlIgnore]
        public int Index
        {
            get
            {
                return SlideGroupList.AllSlideGroups.IndexOf(this);
            }
        }

        [XmlIgnore]
        public int SlideSizeWidth
        {
            get
            {
                return SlideSize.Width;
            }
        }

        [XmlIgnore]
        public int SlideSizeHeight
        {
            get
            {
                return SlideSize.Height;
            }
        }

        /// <summary>
        /// The block a new text block of this group is copied from.
        /// </summary>
        public RenderBlock RenderBlockDefaults
        {
            get
            {
                if (_RenderBlockDefaults == null)
                {
                    _RenderBlockDefaults = new RenderBlock(null, new System.Windows.Rect(0, 0, SlideSizeWidth, SlideSizeHeight), (string)null);
                    _RenderBlockDefaults.BackgroundColor = System.Drawing.Color.Transparent;
                    _RenderBlockDefaults.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    _RenderBlockDefaults.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    _RenderBlockDefaults.RTF = MediaSlide.TextToRTF("Enter text here");
                }

                return _RenderBlockDefaults;
            }
            set
            {
                _RenderBlockDefaults = value;
            }
        }

        public void Add(MediaSlide Slide)
        {
            Slide.SlideGroup = this;
            Slides.Add(Slide);
        }

        /// <summary>
        /// Puts a new slide after After (first when After is null) and returns it: a copy of
        /// Template without its blocks, or a black slide when there is no template.
        /// </summary>
        public MediaSlide InsertAfter(MediaSlide After, MediaSlide Template)
        {
            try
            {
                MediaSlide NewSlide;

                if (Template != null)
                {
                    NewSlide = Template.MakeCopyWithoutText();
                }
                else
                {
                    NewSlide = new MediaSlide();
                    NewSlide.Background = new RenderBlock(NewSlide, new System.Windows.Rect(0, 0, SlideSizeWidth, SlideSizeHeight), System.Windows.Media.Colors.Black);
                }

                NewSlide.SlideGroup = this;
                Slides.Insert(After == null ? 0 : Slides.IndexOf(After) + 1, NewSlide);

                return NewSlide;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        public MediaSlide GetNextSlide(MediaSlide Slide)
        {
            int i = Slides.IndexOf(Slide);

            if (i < 0 || i + 1 >= Slides.Count)
            {
                return null;
            }

            return Slides[i + 1];
        }

        public MediaSlide GetPrevSlide(MediaSlide Slide)
        {
            int i = Slides.IndexOf(Slide);

            if (i <= 0)
            {
                return null;
            }

            return Slides[i - 1];
        }

        public void DoUpdate(string UpdateName)
        {
            try
            {
                Program.WriteAppLog(LogLevelNumber.Minor, "SlideGroup.DoUpdate: " + UpdateName);
                SlideGroupList.AllSlideGroups.DoUpdate(UpdateName);

                if (!String.IsNullOrEmpty(AutoSaveFile))
                {
                    // The editor keeps the name relative to SlideGroupPath when the file is there.
                    string FileName = AutoSaveFile;
                    if (!File.Exists(FileName))
                    {
                        FileName = Program.SlideGroupPath + AutoSaveFile;
                    }
                    SlideEditor.SaveSlideGroup(this, FileName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// A copy of the group and of each of its slides.
        /// </summary>
        public SlideGroup MakeCopy()
        {
            try
            {
                SlideGroup NewGroup = new SlideGroup();

                foreach (MediaSlide Slide in Slides)
                {
                    NewGroup.Add(new MediaSlide());
                }
                NewGroup.MakeCopy(this);

                return NewGroup;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        /// <summary>
        /// Takes every saved value of From. The slides stay the same objects (the grid holds
        /// them) and take the values of From's slides in the same places.
        /// </summary>
        public void MakeCopy(SlideGroup From)
        {
            try
            {
                Transition = From.Transition.MakeCopy();
                Loop = From.Loop;
                Title = From.Title;
                Author = From.Author;
                Copyright = From.Copyright;
                License = From.License;
                SoundTrack = From.SoundTrack;
                AutoSaveFile = From.AutoSaveFile;
                SlideSize = From.SlideSize;
                FontSizeFactor = From.FontSizeFactor;
                RenderBlockDefaults = From.RenderBlockDefaults;

                for (int i = 0; i < Slides.Count && i < From.Slides.Count; i++)
                {
                    Slides[i].Copy(From.Slides[i]);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }
    }
}
