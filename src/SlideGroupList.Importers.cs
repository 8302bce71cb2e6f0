/*
 * Reads the scripts of MediaShout, ProPresenter and PowerPoint into SlideGroups. Each public Open
 * method builds its groups fully first, then clears the list, adds them and calls DoUpdate once. A
 * file that fails to read therefore leaves the current list untouched, and the failure is only
 * logged. ReadXmlFile maps each XML format onto its classes. AddTextBlock, GetVerticalAlignment
 * and GetProPresenterFile are shared by the MediaShout and ProPresenter paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    /// <summary>
    /// The scripts of other programs: each importer replaces the list with the groups read from
    /// the file, as OpenLiveMix does.
    /// </summary>
    public partial class SlideGroupList
    {
        /// <summary>
        /// A MediaShout script: one group per cue, one slide per entry of the cue's play order,
        /// its text taken from the content element of the same type and number.
        /// </summary>
        public void OpenMediaShout(string FileName)
        {
            try
            {
                // A missing file, or XML that does not fit the classes, throws here; the catch
                // below logs it.
                MediaShout_Document Document = ReadXmlFile<MediaShout_Document>(FileName);
                List<SlideGroup> Groups = new List<SlideGroup>();

                // An export with no cues has no Cue array at all.
                if (Document.Cues != null)
                {
                    foreach (Cue Cue in Document.Cues)
                    {
                        SlideGroup Group = new SlideGroup();
                        // When the cue's own Title is null or empty, the title falls back to
                        // SongTitle.
                        Group.Title = String.IsNullOrEmpty(Cue.Title) ? Cue.SongTitle : Cue.Title;
                        Group.Author = Cue.Author;
                        Group.Copyright = Cue.Copyright;
                        Group.License = Cue.CCLI;

                        // A cue without a play order still becomes a group, but one with no
                        // slides.
                        if (Cue.PlayOrder != null && Cue.PlayOrder.Elements != null)
                        {
                            foreach (Element Item in Cue.PlayOrder.Elements)
                            {
                                AddMediaShoutSlide(Group, Cue, Item);
                            }
                        }
                        Groups.Add(Group);
                    }
                }

                Clear();
                AddRange(Groups);
                DoUpdate("OpenMediaShout");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private static void AddMediaShoutSlide(SlideGroup Group, Cue Cue, Element Item)
        {
            MediaSlide Slide = new MediaSlide();
            Group.Add(Slide);
            Slide.Title = Item.Title;
            // Every slide of the cue is laid out at the group's slide size, which this importer
            // never changes.
            Rect SlideRect = new Rect(0, 0, Group.SlideSizeWidth, Group.SlideSizeHeight);

            // The slide's own background, else the cue's; with neither, black.
            Background Back = Item.Background ?? Cue.Background ?? new Background();
            if (!String.IsNullOrEmpty(Back.Path))
            {
                Slide.Background = new RenderBlock(Slide, SlideRect, Back.Path);
            }
            else
            {
                // The colour is a Win32 COLORREF (0x00BBGGRR).
                Slide.Background = new RenderBlock(Slide, SlideRect, System.Drawing.ColorTranslator.FromWin32(Back.BackgroundColor));
            }
            // Any nonzero Loop turns looping on. An AdvanceTime of 8 gives an AutoAdvance of 8000,
            // and 0 gives 0.
            Slide.LoopBackground = Back.Loop != 0;
            // AdvanceTime is taken to be in seconds.
            Slide.AutoAdvance = Back.AdvanceTime * 1000;
            Transition.Effects Effect;
            // A name that is not one of the effects keeps the slide's Fade.
            if (Enum.TryParse(Back.TransitionName, true, out Effect))
            {
                // The new effect has no direction and keeps the time of the slide's existing
                // transition.
                Slide.Transition = Transition.GetTransition(Effect, Transition.Directions.None, Slide.Transition.TransitionTime);
            }

            Element TextItem = null;
            if (Cue.Content != null && Cue.Content.Elements != null)
            {
                // A play-order entry is paired with content that has both the same Type and the
                // same Number, and the first match wins. With no match, the slide keeps only its
                // background, header and footer.
                TextItem = Array.Find(Cue.Content.Elements, e => e.Type == Item.Type && e.Number == Item.Number);
            }
            if (TextItem != null)
            {
                // The play-order title wins. The content title is used only when the play-order
                // title is empty.
                if (String.IsNullOrEmpty(Slide.Title))
                {
                    Slide.Title = TextItem.Title;
                }
                // Text is preferred, and strText is read only when Text is null or empty.
                string Text = String.IsNullOrEmpty(TextItem.Text) ? TextItem.strText : TextItem.Text;
                if (!String.IsNullOrEmpty(Text))
                {
                    // The check is case-sensitive. Any text not starting exactly with {\rtf is
                    // treated as plain text and converted.
                    if (!Text.StartsWith("{\\rtf"))
                    {
                        Text = MediaSlide.TextToRTF(Text);
                    }

                    // The text fills the slide less the cue's indents.
                    TextData Data = Cue.TextData ?? new TextData();
                    // For example, on a 1024 by 768 slide with left 10, right 20, top 5 and bottom
                    // 5 indents, the block is at (10, 5) and is 994 by 758.
                    RenderBlock Block = AddTextBlock(Slide, new Rect(Data.LeftIndent, Data.TopIndent, SlideRect.Width - Data.LeftIndent - Data.RightIndent, SlideRect.Height - Data.TopIndent - Data.BottomIndent), Text);
                    Block.VerticalAlignment = GetVerticalAlignment(Data.AlignmentVert);
                    if (Data.TextEffect != null)
                    {
                        // ShadowX and ShadowY become the shadow's horizontal and vertical offset.
                        Block.ShadowOffset = new System.Drawing.Size(Data.TextEffect.ShadowX, Data.TextEffect.ShadowY);
                        Block.OutlineWidth = Data.TextEffect.OutlineWidth;
                    }
                }
            }

            // The header and footer each span the whole slide, aligned top or bottom. They are
            // added after the main text, so they come later in RenderBlocks.
            if (Cue.Header != null && !String.IsNullOrEmpty(Cue.Header.RTFText))
            {
                AddTextBlock(Slide, SlideRect, Cue.Header.RTFText).VerticalAlignment = VerticalAlignment.Top;
            }
            if (Cue.Footer != null && !String.IsNullOrEmpty(Cue.Footer.RTFText))
            {
                AddTextBlock(Slide, SlideRect, Cue.Footer.RTFText).VerticalAlignment = VerticalAlignment.Bottom;
            }
        }

        /// <summary>
        /// A ProPresenter song document (.pro4) becomes one group; a playlist (.proplaylist) gives
        /// a group for each media cue and for each song whose document it names.
        /// </summary>
        public void OpenProPresenter(string FileName)
        {
            try
            {
                List<SlideGroup> Groups = new List<SlideGroup>();

                // The extension is compared in lower case, so .ProPlaylist also counts. Any other
                // extension, not only .pro4, is read as a song document.
                if (Path.GetExtension(FileName).ToLower() == ".proplaylist")
                {
                    ProPresenterDocument Document = ReadXmlFile<ProPresenterDocument>(FileName);
                    // If any of these parts is missing, the group list stays empty, and the
                    // current list is still cleared below.
                    if (Document.playlists != null && Document.playlists.NSMutableDictionary != null && Document.playlists.NSMutableDictionary.Cues != null)
                    {
                        foreach (ProPresenterCue Cue in Document.playlists.NSMutableDictionary.Cues)
                        {
                            // Each cue is tried as a media cue and then as a song. Other kinds of
                            // cue, and media cues without an element, are skipped.
                            RVMediaCue Media = Cue as RVMediaCue;
                            ProPresenterSong Song = Cue as ProPresenterSong;
                            if (Media != null && Media.element != null)
                            {
                                SlideGroup Group = new SlideGroup();
                                Group.Title = Media.displayName;
                                MediaSlide Slide = new MediaSlide();
                                Group.Add(Slide);
                                Slide.Title = Media.displayName;
                                // A media cue gives a one-slide group whose background is the
                                // media file at the group's slide size.
                                Slide.Background = new RenderBlock(Slide, new Rect(0, 0, Group.SlideSizeWidth, Group.SlideSizeHeight), GetProPresenterFile(Media.element.source));
                                Groups.Add(Group);
                            }
                            else if (Song != null && Song.KeyValuePairs != null)
                            {
                                // A song entry names its document among its values.
                                foreach (NSMutableString Pair in Song.KeyValuePairs)
                                {
                                    // Every value ending in .pro4 whose file exists adds a group,
                                    // so a song naming two documents adds two. Missing files are
                                    // skipped without a log entry. The check is made on the raw
                                    // value, so a file URL ending in .pro4 also qualifies.
                                    if (Pair.Value != null && Pair.Value.ToLower().EndsWith(".pro4") && File.Exists(GetProPresenterFile(Pair.Value)))
                                    {
                                        // A song document that fails to read throws out of the
                                        // whole import, so none of the playlist's groups are
                                        // added.
                                        Groups.Add(ReadProPresenterSong(GetProPresenterFile(Pair.Value)));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A single song becomes the whole list.
                    Groups.Add(ReadProPresenterSong(FileName));
                }

                Clear();
                AddRange(Groups);
                DoUpdate("OpenProPresenter");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private static SlideGroup ReadProPresenterSong(string FileName)
        {
            ProPresenterSongDoc Document = ReadXmlFile<ProPresenterSongDoc>(FileName);
            SlideGroup Group = new SlideGroup();
            // The title comes from the file name, not from the document.
            Group.Title = Path.GetFileNameWithoutExtension(FileName);
            // The int casts drop any fraction, so a width of 1024.7 gives 1024.
            Group.SlideSize = new System.Drawing.Size((int)Document.width, (int)Document.height);
            Rect SlideRect = new Rect(0, 0, Group.SlideSizeWidth, Group.SlideSizeHeight);

            if (Document.Slides != null)
            {
                foreach (RVDisplaySlide Item in Document.Slides)
                {
                    MediaSlide Slide = new MediaSlide();
                    Group.Add(Slide);
                    Slide.Title = Item.label;

                    if (Item.DisplayElements != null)
                    {
                        foreach (DisplayElement Display in Item.DisplayElements)
                        {
                            RVTextElement Text = Display as RVTextElement;
                            RVImageElement Image = Display as RVImageElement;
                            if (Text != null)
                            {
                                // The RTF bytes are decoded as UTF-8, and each text element keeps
                                // its own rectangle.
                                RenderBlock Block = AddTextBlock(Slide, new Rect(Text.Position.x, Text.Position.y, Text.Position.width, Text.Position.height), System.Text.Encoding.UTF8.GetString(Text.RTFData));
                                Block.VerticalAlignment = GetVerticalAlignment(Text.verticalAlignment);
                            }
                            else if (Image != null)
                            {
                                // Images become blocks at their own rectangles, added in document
                                // order together with the text blocks.
                                Slide.RenderBlocks.Add(new RenderBlock(Slide, new Rect(Image.Position.x, Image.Position.y, Image.Position.width, Image.Position.height), GetProPresenterFile(Image.source)));
                            }
                        }
                    }

                    // The slide's media cue gives the background.
                    if (Item.Cues != null)
                    {
                        // Each media cue with an element replaces the previous background, so the
                        // last one wins.
                        foreach (RVMediaCue Media in Item.Cues)
                        {
                            if (Media.element != null)
                            {
                                Slide.Background = new RenderBlock(Slide, SlideRect, GetProPresenterFile(Media.element.source));
                            }
                        }
                    }
                    // A slide with no usable media cue gets a black background at the full slide
                    // size.
                    if (Slide.Background == null)
                    {
                        Slide.Background = new RenderBlock(Slide, SlideRect, System.Drawing.Color.Black);
                    }
                }
            }

            return Group;
        }

        /// <summary>
        /// A PowerPoint file becomes a single group titled after the file, one picture per slide.
        /// </summary>
        public void OpenPPT(string FileName)
        {
            try
            {
                PPTSlideGroup Group = new PPTSlideGroup();
                Group.Title = XMLUnescape(Path.GetFileNameWithoutExtension(FileName));
                // The list is replaced only when Open returns true. A false return leaves the list
                // as it was and logs nothing.
                if (Group.Open(FileName))
                {
                    Clear();
                    Add(Group);
                    DoUpdate("OpenPPT");
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// XmlSerializer reports parse errors as an InvalidOperationException. The using block
        /// closes the file even when deserialization throws.
        /// </summary>
        private static T ReadXmlFile<T>(string FileName)
        {
            XmlSerializer Serializer = new XmlSerializer(typeof(T));

            // Read as a stream, so the file's own encoding declaration is followed.
            using (FileStream Stream = File.OpenRead(FileName))
            {
                return (T)Serializer.Deserialize(Stream);
            }
        }

        private static RenderBlock AddTextBlock(MediaSlide Slide, Rect Bounds, string RTF)
        {
            // The cast selects the constructor that takes a file path, here none, so the block
            // holds only the RTF.
            RenderBlock Block = new RenderBlock(Slide, Bounds, (string)null);
            // A transparent fill lets the slide background show around the text.
            Block.BackgroundColor = System.Drawing.Color.Transparent;
            Block.RTF = RTF;
            Slide.RenderBlocks.Add(Block);
            return Block;
        }

        // 0 top, 1 middle, 2 bottom.
        private static VerticalAlignment GetVerticalAlignment(int Alignment)
        {
            // Any value other than 1 or 2, including negatives, gives Top.
            switch (Alignment)
            {
                case 1:
                    return VerticalAlignment.Center;
                case 2:
                    return VerticalAlignment.Bottom;
                default:
                    return VerticalAlignment.Top;
            }
        }

        // ProPresenter may give a file URL rather than a path.
        private static string GetProPresenterFile(string Source)
        {
            Uri SourceUri;
            if (Uri.TryCreate(Source, UriKind.Absolute, out SourceUri) && SourceUri.IsFile)
            {
                return SourceUri.LocalPath;
            }

            return Source;
        }
    }
}
