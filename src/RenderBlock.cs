/*
 * Renders the rectangular blocks of a slide, each of which holds an image or video file, a solid
 * colour or RTF text, into image files and WPF visuals. Image blocks are scaled into cached PNG
 * files under Program.TempPath, and each cache file is rebuilt when it is missing or older than
 * its source. Video blocks get their first frame from a MediaPlayer; a static registry keyed by
 * the display file collects every block that waits for that frame, and each of those blocks is
 * then told through DoUpdate. For text blocks, GetFormattedText reads the RTF with a WinForms
 * RichTextBox and styles a FormattedText one character at a time, recording one brush and one
 * vertical offset per visible character. GetOverlayTextVisual then draws the glyphs in that same
 * order, so it must follow GetFormattedText for the same block. GetCompositeThumbnail letterboxes
 * a background thumbnail and the cached text overlay into a PNG stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Globalization;
using System.Windows.Media.Imaging;
using System.IO;

namespace LiveMixApplication
{
    public partial class RenderBlock
    {
        /// <summary>
        /// Raised by DoUpdate with the update's name, before the same name is passed on to
        /// ParentSlide.
        /// </summary>
        public event EventHandler<EventArgs<string>> RenderBlockUpdated;

        /// <summary>
        /// Not serialized; it is set by the constructors, lets DoUpdate pass updates to the slide,
        /// and supplies the SlideGroup whose template fields GetFormattedText fills in.
        /// </summary>
        [XmlIgnore]
        public MediaSlide ParentSlide;
        /// <summary>
        /// Position and size in slide units; every drawing method multiplies it by its ZoomFactor,
        /// and GetDisplayImageFile scales images to its Size.
        /// </summary>
        public System.Windows.Rect Bounds;
        /// <summary>
        /// Backing store for RTF, with each "\line " control word kept as a single "\n" character.
        /// </summary>
        private string _RTF;
        /// <summary>
        /// Set to Transparent, then to Black by the image constructor, and to the given colour by
        /// the colour constructors.
        /// </summary>
        public System.Drawing.Color BackgroundColor;
        public VerticalAlignment VerticalAlignment;
        public HorizontalAlignment HorizontalAlignment;
        /// <summary>
        /// Chooses how GetScaledImage places an image on its canvas, and it is part of the cached
        /// display file's name, so each mode gets its own cache file.
        /// </summary>
        public Stretch StretchMode;
        /// <summary>
        /// Shadow offsets in slide units, serialized as two plain ints; ShadowOffset wraps them as
        /// one Size.
        /// </summary>
        public int ShadowOffsetWidth;
        public int ShadowOffsetHeight;
        /// <summary>
        /// Thickness of the black pen that outlines each glyph and its shadow.
        /// </summary>
        public double OutlineWidth;

        /// <summary>
        /// One brush per non-whitespace character, rebuilt by GetFormattedText and read in order by
        /// GetOverlayTextVisual.
        /// </summary>
        [XmlIgnore]
        public List<Brush> TextForegroundBrushes;

        /// <summary>
        /// One vertical offset per non-whitespace character, taken from the RichTextBox
        /// SelectionCharOffset and kept in step with TextForegroundBrushes.
        /// </summary>
        [XmlIgnore]
        public List<int> VCharOffsets;

        /// <summary>
        /// Full path of the source image, video or colour PNG; OriginalImageFile and BlockImage are
        /// its serialized forms.
        /// </summary>
        protected string _OriginalImageFileName;
        /// <summary>
        /// Shared by every block: maps a display file path to the blocks that wait for its video
        /// frame, so each file is opened once while a request is pending and every waiting block is
        /// notified.
        /// </summary>
        private static Dictionary<string, List<RenderBlock>> _VideoGenerationLibrary = new Dictionary<string, List<RenderBlock>>();
        /// <summary>
        /// The player that is opening this block's video; it is per instance, so the null check in
        /// StartVideoThumbnailGeneration only sees this block's own player.
        /// </summary>
        private System.Windows.Media.MediaPlayer _VideoGenerator;

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires; it sets the defaults: transparent
        /// background, Uniform stretch, a 4 by 4 shadow and a 1-unit outline.
        /// </summary>
        public RenderBlock()
        {
            BackgroundColor = System.Drawing.Color.Transparent;
            StretchMode = System.Windows.Media.Stretch.Uniform;
            ShadowOffsetWidth = 4;
            ShadowOffsetHeight = 4;
            OutlineWidth = 1;
            TextForegroundBrushes = new List<Brush>();
            VCharOffsets = new List<int>();
        }

        /// <summary>
        /// Builds an image block. A non-null file name is stored as an absolute path, so a relative
        /// name is resolved against the current directory; a path that FileInfo rejects is logged
        /// and leaves no file set.
        /// </summary>
        public RenderBlock(MediaSlide ParentSlide, System.Windows.Rect Bounds, String ImageFileName)
        {
            BackgroundColor = System.Drawing.Color.Transparent;
            StretchMode = System.Windows.Media.Stretch.Uniform;
            ShadowOffsetWidth = 4;
            ShadowOffsetHeight = 4;
            OutlineWidth = 1;
            TextForegroundBrushes = new List<Brush>();
            VCharOffsets = new List<int>();

            try
            {                
                this.ParentSlide = ParentSlide;
                // Copies the caller's location and size into a new Rect rather than keeping the
                // passed value.
                this.Bounds = new System.Windows.Rect(Bounds.Location, Bounds.Size);

                //Assume black background by default, this may be overridden by custom
                //compositing code where necessary
                BackgroundColor = System.Drawing.Color.Black;

                if (ImageFileName != null)
                {
                    // FileInfo only resolves the path here; the file need not exist yet.
                    FileInfo fi = new FileInfo(ImageFileName);                    
                    OriginalImageFileName = fi.FullName;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and leave a block that keeps its defaults.
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// A block of one colour: the colour is kept as a one-colour image file, since the
        /// serializer cannot keep a System.Drawing.Color.
        /// </summary>
        public RenderBlock(MediaSlide ParentSlide, System.Windows.Rect Bounds, System.Windows.Media.Color Color)
            : this(ParentSlide, Bounds, (String)null)
        {
            // Runs after the image constructor with a null file, so the block starts with a black
            // background and no file before the colour is applied.
            try
            {
                BackgroundColor = System.Drawing.Color.FromArgb(Color.A, Color.R, Color.G, Color.B);
                // Points the block at a cached one-pixel PNG of this colour, so the colour
                // survives serialization as an image path.
                OriginalImageFileName = GetBackgroundColorText(Color);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Converts the System.Drawing colour channel by channel and delegates to the WPF colour
        /// constructor.
        /// </summary>
        public RenderBlock(MediaSlide ParentSlide, System.Windows.Rect Bounds, System.Drawing.Color Color)
            : this(ParentSlide, Bounds, System.Windows.Media.Color.FromArgb(Color.A, Color.R, Color.G, Color.B))
        {
        }

        /// <summary>
        /// Passes a named change up the chain: listeners of this block hear it first, then the
        /// parent slide's own DoUpdate.
        /// </summary>
        public void DoUpdate(string UpdateName)
        {
            try
            {
                Program.WriteAppLog(LogLevelNumber.Minor, "RenderBlock.DoUpdate: " + UpdateName);
                // The event is raised only when at least one handler is attached.
                if (RenderBlockUpdated != null)
                {
                    RenderBlockUpdated(this, new EventArgs<string>(UpdateName));
                }
                // Blocks built with no slide, such as those from MakeCopyWithoutText, stop the
                // chain here.
                if (ParentSlide != null)
                {
                    ParentSlide.DoUpdate(UpdateName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Serialized RTF text. For example, setting "a\line b\r\nc" stores "a", "\n", "b", "\r",
        /// "c", and reading it back gives "a\line b\rc".
        /// </summary>
        public string RTF
        {
            get
            {
                // Null and empty both read back as "", so callers never get null.
                if (String.IsNullOrEmpty(_RTF))
                    return "";

                // Every newline is written back as "\line " followed by a space; line breaks that
                // were in the value before it was set are kept as a lone "\r".
                return _RTF.Replace("\n","\\line ");
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    _RTF = "";
                    return;
                }

                // Only "\line " with its trailing space is collapsed; a "\line" directly followed
                // by another control word or a brace stays as it is. The raw line breaks that an
                // editor writes between groups, which RTF readers ignore, become a lone "\r" so
                // that they are not read back as "\line ".
                _RTF = value.Replace("\r\n", "\r").Replace('\n', '\r').Replace("\\line ", "\n");
            }
        }

        /// <summary>
        /// Not serialized itself; it reads and writes the two int fields, which are what the
        /// serializer keeps.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Size ShadowOffset
        {
            get
            {
                return new System.Drawing.Size(ShadowOffsetWidth, ShadowOffsetHeight);
            }
            set
            {
                try
                {
                    ShadowOffsetWidth = value.Width;
                    ShadowOffsetHeight = value.Height;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Copies layout, stretch, outline, shadow, image and background, but not the RTF, so the
        /// copy has empty text and empty brush and offset lists.
        /// </summary>
        public RenderBlock MakeCopyWithoutText()
        {
            try
            {
                // The transparent colour constructor first points the copy at the cached
                // transparent PNG; the initializer then replaces that with this block's image
                // file. The copy has no parent slide, so its updates do not reach any slide.
                return new RenderBlock(null, Bounds, System.Windows.Media.Colors.Transparent)
                {
                    HorizontalAlignment = this.HorizontalAlignment,
                    VerticalAlignment = this.VerticalAlignment,
                    Bounds = new System.Windows.Rect(this.Bounds.Location, this.Bounds.Size),
                    OutlineWidth = this.OutlineWidth,
                    ShadowOffset = this.ShadowOffset,
                    OriginalImageFileName = this.OriginalImageFileName,
                    BackgroundColor = this.BackgroundColor,
                    StretchMode = StretchMode
                };
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            // Reached only when building the copy throws; callers get null.
            return null;
        }
       
        /// <summary>
        /// Returns the path of a one-pixel PNG in Program.TempPath named by the colour's ARGB hex,
        /// so every block of the same colour shares one file.
        /// </summary>
        private string GetBackgroundColorText(System.Windows.Media.Color Color)
        {
            try
            {
                // The bitmap is built on every call, even when the file already exists and the
                // bitmap is not saved.
                BitmapSource Image = CreateColorBitmap(Color);

                // For example, opaque A=FF, R=00, G=80, B=00 gives "colorFF008000.png".
                string TempFileName = System.IO.Path.Combine(Program.TempPath, "color" + Color.A.ToString("X2") + Color.R.ToString("X2") + Color.G.ToString("X2") + Color.B.ToString("X2") + ".png");

                // An existing file of that name is kept as it is.
                if (!File.Exists(TempFileName))
                {
                    SaveImage(Image, TempFileName);
                }

                return TempFileName;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            // Reached only when building or saving the image throws.
            return null;            
        }

        /// <summary>
        /// Serialized form of the image path; both directions go through Program's encode and
        /// decode helpers, so the stored text is whatever EncodeFilePath returns.
        /// </summary>
        public string OriginalImageFile
        {
            get
            {
                return Program.EncodeFilePath(OriginalImageFileName);
            }
            set
            {
                OriginalImageFileName = Program.DecodeFilePath(value);
            }
        }

        /// <summary>
        /// In-memory image path, excluded from serialization because OriginalImageFile carries it.
        /// </summary>
        [XmlIgnore]
        public string OriginalImageFileName
        {
            get
            {
                return _OriginalImageFileName;
            }
            set
            {
                try
                {
                    _OriginalImageFileName = value;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Path of the cached display PNG, recomputed on every read; null when there is no source
        /// file or it does not exist.
        /// </summary>
        protected string DisplayImageFileName
        {
            get
            {
                try
                {
                    if (OriginalImageFileName == null || !File.Exists(OriginalImageFileName))
                    {
                        return null;
                    }

                    // The name joins the hex hash code of the full path, the stretch mode and the
                    // base file name, such as "<hash>_Uniform_sun.png" for "sun.jpg". Bounds are
                    // not part of the name, so a cached file is reused at its old size until the
                    // source becomes newer.
                    return Path.Combine(Program.TempPath, OriginalImageFileName.GetHashCode().ToString("x") + "_" + StretchMode.ToString() + "_" + Path.GetFileNameWithoutExtension(_OriginalImageFileName) + ".png");
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the source path as a Uri, or null when no file is set; a path that Uri cannot
        /// parse is logged and also gives null.
        /// </summary>
        public Uri GetOriginalImageUri()
        {
            try
            {
                if (_OriginalImageFileName == null)
                {
                    return null;
                }

                return new Uri(_OriginalImageFileName);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }
        
        /// <summary>
        /// Gives the last write time of the cached display image, or null when it has not been made
        /// yet.
        /// </summary>
        public DateTime? GetImageTimestamp()
        {
            try
            {
                // File.Exists is false for a null path, which covers blocks without a source file.
                if (!File.Exists(DisplayImageFileName))
                    return null;

                FileInfo fi = new FileInfo(DisplayImageFileName);

                if (fi.Exists)
                {
                    return fi.LastWriteTime;
                }

                return null;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        /// <summary>
        /// Makes sure the display PNG is current and returns its path. Images are rescaled at once;
        /// videos only start an asynchronous frame grab, so the returned path may not exist yet.
        /// </summary>
        public string GetDisplayImageFile()
        {            
            try
            {
                //If the original image doesn't exist, we have nothing to display
                if(!File.Exists(OriginalImageFileName))
                {
                    return null;
                }

                // A source file that exists still gives null here if building the name throws and
                // is logged.
                if (DisplayImageFileName == null)
                {
                    return null;
                }

                //Assume the display file is the same as the rendered file for now
                FileInfo display_fi = new FileInfo(DisplayImageFileName);

                //If the original image or the display file name is missing,
                //there is nothing to regenerate
                if (OriginalImageFileName == null ||
                    !File.Exists(OriginalImageFileName) ||
                    DisplayImageFileName == null)
                {
                    return display_fi.FullName;
                }

                //Check the modification dates on the original image and the display image
                display_fi = new FileInfo(DisplayImageFileName);

                // Rebuilds when the cache file is missing or older than the source, so editing the
                // source file invalidates the cache.
                if (!display_fi.Exists || display_fi.LastWriteTime < File.GetLastWriteTime(OriginalImageFileName))
                {
                    //If this is a video file, we need to do a little extra work
                    if (IsVideoFile(OriginalImageFileName))
                    {
                        // Returns at once; the frame is saved and blocks are told with a
                        // "thumbnail" update once the media opens.
                        StartVideoThumbnailGeneration();                        
                    }
                    else
                    {
                        // Scales the source to the block's Bounds size using StretchMode; if
                        // Bounds has no area, nothing is written.
                        GetScaledImage(OriginalImageFileName, display_fi.FullName, Bounds.Size);
                    }
                }

                // The path is returned even if scaling failed, so callers must check that the file
                // exists.
                return display_fi.FullName;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        /// <summary>
        /// Like the Size overload, with integer dimensions.
        /// </summary>
        public Uri GetThumbnailImageUri(int ThumbnailWidth, int ThumbnailHeight)
        {
            try
            {
                string ThumbnailFile = GetThumbnailImageFile(ThumbnailWidth, ThumbnailHeight);

                if (File.Exists(ThumbnailFile))
                {
                    return new Uri(ThumbnailFile);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return new Uri("http://localhost");
        }

        public Uri GetThumbnailImageUri(System.Windows.Size ThumbnailSize)
        {
            try
            {
                string ThumbnailFile = GetThumbnailImageFile(ThumbnailSize);

                if (File.Exists(ThumbnailFile))
                {
                    return new Uri(ThumbnailFile);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return new Uri("http://localhost");
        }

        /// <summary>
        /// Converts the integer dimensions to a Size and delegates; the Size overload does the
        /// work.
        /// </summary>
        public string GetThumbnailImageFile(int ThumbnailWidth, int ThumbnailHeight)
        {
            try
            {
                return GetThumbnailImageFile(new System.Windows.Size(ThumbnailWidth, ThumbnailHeight));
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }      

        /// <summary>
        /// Returns a thumbnail of the display image at the given size. It is built from the display
        /// PNG, not the source, so GetDisplayImageFile must run first.
        /// </summary>
        public string GetThumbnailImageFile(System.Windows.Size ThumbnailSize)
        {
            try
            {
                // Refreshes the display image first; for a video this may only start the frame
                // grab, and then the check below returns null.
                GetDisplayImageFile();

                if (!File.Exists(DisplayImageFileName))
                {
                    return null;
                }

                // Adds ".WxH" before the extension of the display file, such as
                // "<hash>_Uniform_sun.160x120.png" for a 160 by 120 thumbnail.
                FileInfo fi_thumb = new FileInfo(Path.Combine(Path.GetDirectoryName(DisplayImageFileName), Path.GetFileNameWithoutExtension(DisplayImageFileName) + "." + ThumbnailSize.Width + "x" + ThumbnailSize.Height + Path.GetExtension(DisplayImageFileName)));

                // The age test is against the source file, not the display file, so a thumbnail is
                // rebuilt only when the source itself changes.
                if (!fi_thumb.Exists || fi_thumb.LastWriteTime < System.IO.File.GetLastWriteTime(OriginalImageFileName))
                {
                    // The display image is scaled again with this block's StretchMode to fit the
                    // thumbnail size.
                    GetScaledImage(DisplayImageFileName, fi_thumb.FullName, ThumbnailSize);
                }

                return fi_thumb.FullName;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            // An exception gives "" here, whereas a missing display image gives null above.
            return "";
        }

        /// <summary>
        /// Encodes one bitmap as a PNG, replacing any existing file; true on success, false once an
        /// error has been logged.
        /// </summary>
        public static bool SaveImage(BitmapSource Image, String FileName)
        {
            try
            {
                // Create a PNG encoder.
                PngBitmapEncoder penc = new PngBitmapEncoder();

                // Push the bitmap through encoder's frame collection.
                penc.Frames.Add(BitmapFrame.Create(Image));

                // FileMode.Create creates the file or truncates an existing one before writing.
                using (FileStream Fs = new FileStream(FileName, System.IO.FileMode.Create))
                {
                    penc.Save(Fs);
                    Fs.Flush();
                    Fs.Close();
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
        /// Draws OriginalImage onto a transparent canvas of CanvasSize, placed as StretchMode says,
        /// and saves it as a PNG at NewImage.
        /// </summary>
        public bool GetScaledImage(String OriginalImage, String NewImage, System.Windows.Size CanvasSize)
        {
            try
            {
                // A canvas with no area cannot back a RenderTargetBitmap, so it is refused with
                // false before any file is read.
                if (CanvasSize.Width <= 0 || CanvasSize.Height <= 0)
                {
                    return false;
                }

                DrawingVisual drawingVisual = new DrawingVisual();

                // OriginalImage must be a path or URI that Uri accepts; a bad path throws and
                // gives false.
                System.Windows.Media.Imaging.BitmapImage img = new BitmapImage(new System.Uri(OriginalImage));

                System.Windows.Rect canvas = new System.Windows.Rect(0, 0, CanvasSize.Width, CanvasSize.Height);
                // Starts as the image's own size at the top-left corner; the stretch mode may
                // replace it.
                System.Windows.Rect image = new System.Windows.Rect(0, 0, img.Width, img.Height);

                switch (StretchMode)
                {
                    // Fill stretches the image over the whole canvas and ignores its aspect ratio.
                    case Stretch.Fill:
                        image = canvas;
                        break;
                    case Stretch.Uniform:
                        image = DrawingHelper.ScaleRectToFitContainer(canvas, image);
                        break;
                    case Stretch.UniformToFill:
                        image = DrawingHelper.ScaleRectToFillContainer(canvas, image);
                        break;
                    // The image stays at the top-left at its own size; parts beyond the canvas are
                    // cut off and any rest of the canvas stays empty.
                    case Stretch.None:                        
                        //If no stretching is specified, keep the original image size
                        break;
                }

                using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                {

                    drawingContext.DrawImage(img, image);

                }
                // The canvas size is truncated to whole pixels, so 160.7 by 120.2 gives a 160 by
                // 120 bitmap.
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)canvas.Width, (int)canvas.Height, 96d, 96d, PixelFormats.Default);
                rtb.Render(drawingVisual);

                return SaveImage(rtb, NewImage);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return false;
        }

        /// <summary>
        /// Queues this block for the video's first frame. The first block to ask for a display file
        /// opens a player; later blocks for the same file only join the waiting list, and a block
        /// that is already listed is not added twice.
        /// </summary>
        public void StartVideoThumbnailGeneration()
        {
            try 
	        {
                // A key means a grab for this display file is already pending, so this block only
                // waits for its result.
                if (_VideoGenerationLibrary.ContainsKey(DisplayImageFileName))
                {
                    //Just add this item to the library
                    if (!_VideoGenerationLibrary[DisplayImageFileName].Contains(this))
                        _VideoGenerationLibrary[DisplayImageFileName].Add(this);
                    return;
		        }
                else
                {
                    //Add the file to the library and start the generator process if there is no generator, otherwise just add ourselves to the library
                    _VideoGenerationLibrary.Add(DisplayImageFileName, new List<RenderBlock>());
                    // The new list starts with this block, and the grab begins below.
                    _VideoGenerationLibrary[DisplayImageFileName].Add(this);
                }

                //If we have no generator, start one up
                if (_VideoGenerator != null)
                {
                    // This block already has a player open, so no second player is started.
                    return;
                }
            
                _VideoGenerator = new MediaPlayer();
                _VideoGenerator.MediaOpened += new EventHandler(VideoGenerator_MediaOpened);                
                _VideoGenerator.MediaFailed += new EventHandler<ExceptionEventArgs>(VideoGenerator_MediaFailed);
                // Scrubbing makes the player show the frame at a set position while it is not
                // playing, which the frame grab depends on.
                _VideoGenerator.ScrubbingEnabled = true;                
                // Opening is asynchronous; the result arrives through MediaOpened or MediaFailed.
                _VideoGenerator.Open(new Uri(this.OriginalImageFileName));                                
	        }
	        catch (Exception ex)
	        {
                Program.WriteAppException(ex);		
	        }
        }

        /// <summary>
        /// Saves the frame at the start of the video as the display PNG, releases the player and
        /// tells every block waiting on that file.
        /// </summary>
        void VideoGenerator_MediaOpened(object sender, EventArgs e)
        {
            try
            {
                // Guards against a call after the player has already been released.
                if (_VideoGenerator == null)
                {
                    return;
                }

                // Seeks to the first frame, which is the frame grabbed below.
                _VideoGenerator.Position = TimeSpan.Zero;

                DrawingVisual Vis = new DrawingVisual();
                // The bitmap uses the video's natural pixel size, not the block's Bounds, so
                // thumbnails later scale it down from full size.
                RenderTargetBitmap Target = new RenderTargetBitmap(_VideoGenerator.NaturalVideoWidth, _VideoGenerator.NaturalVideoHeight, 96d, 96d, PixelFormats.Default);
                DrawingContext Ctx = Vis.RenderOpen();
                System.Windows.Rect NormalRect = new System.Windows.Rect(0, 0, _VideoGenerator.NaturalVideoWidth, _VideoGenerator.NaturalVideoHeight);
                Ctx.DrawVideo(this._VideoGenerator, NormalRect);
                Ctx.Close();
                Target.Render(Vis);

                // Writes to this block's display file, which is the key that the waiting blocks
                // share.
                SaveImage(Target, this.DisplayImageFileName);                
                
                // Removing a new delegate detaches the earlier handler, because delegates with the
                // same target and method count as equal.
                _VideoGenerator.MediaOpened -= new EventHandler(VideoGenerator_MediaOpened);
                _VideoGenerator.Close();
                _VideoGenerator = null;

                //Notify all the render blocks that we're done with the thumbnail generation.  In most cases, there will be just one, but there could be more
                if (_VideoGenerationLibrary.ContainsKey(DisplayImageFileName))
                {
                    // Each waiting block raises a "thumbnail" update, which also reaches its
                    // slide.
                    foreach (RenderBlock Block in _VideoGenerationLibrary[DisplayImageFileName])
                    {
                        Block.DoUpdate("thumbnail");
                    }

                    //Clean up after ourselves
                    _VideoGenerationLibrary.Remove(DisplayImageFileName);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        // A file that cannot be opened frees its registry entry, so a later request tries again.
        void VideoGenerator_MediaFailed(object sender, ExceptionEventArgs e)
        {
            try
            {
                // Blocks that were waiting get no "thumbnail" update on failure; their entry is
                // dropped so that a later request starts over.
                _VideoGenerator.Close();
                _VideoGenerator = null;
                _VideoGenerationLibrary.Remove(DisplayImageFileName);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Returns a 1 by 1 bitmap of the colour, or null on error; DrawImage stretches it over
        /// whatever rect it is given.
        /// </summary>
        public static BitmapSource CreateColorBitmap(System.Windows.Media.Color BackgroundColor)
        {
            try
            {
                System.Windows.Size ImageSize = new System.Windows.Size(100, 100);
                DrawingVisual drawingVisual = new DrawingVisual();

                using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                {
                    drawingContext.DrawRectangle(new SolidColorBrush(BackgroundColor),
                                                        null,
                                                        new System.Windows.Rect(0, 0, 1, 1)
                                                        );
                }

                // A single pixel is enough because the colour is uniform.
                RenderTargetBitmap rtb = new RenderTargetBitmap(1,
                                                        1,
                                                        96d,
                                                        96d,
                                                        PixelFormats.Default);
                rtb.Render(drawingVisual);

                return rtb;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        /// <summary>
        /// Checks the Uri's path by its extension; a null Uri is false.
        /// </summary>
        public static bool IsVideoFile(Uri ImageUri)
        {
            try
            {
                if (ImageUri == null)
                {
                    return false;
                }

                // AbsolutePath is escaped, so only the extension matters here, and it is tested by
                // the string overload.
                return IsVideoFile(ImageUri.AbsolutePath);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return false;
        }
        
        /// <summary>
        /// Decides by file extension alone; the file is never opened, and the test ignores case, so
        /// "clip.MP4" counts as video.
        /// </summary>
        public static bool IsVideoFile(string ImageFileName)
        {
            try
            {
                if (String.IsNullOrEmpty(ImageFileName))
                {
                    return false;
                }

                // A name without an extension gives "", which falls to false; a path that Path
                // rejects throws and is logged as false.
                string Ext = System.IO.Path.GetExtension(ImageFileName).ToLower();

                switch (Ext)
                {
                    case ".mpg":
                    case ".mpeg":
                    case ".wmv":
                    case ".mov":
                    case ".qt":
                    case ".avi":
                    case ".swf":
                    case ".mp4":
                    case ".m4v":
                    case ".flv":
                        return true;
                    default:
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
        /// Tests this block's source path; no path means false.
        /// </summary>
        public bool IsVideoFile()
        {
            return IsVideoFile(OriginalImageFileName);
        }

        /// <summary>
        /// Checks the Uri's path by its extension; a null Uri is false.
        /// </summary>
        public static bool IsImageFile(Uri ImageUri)
        {
            try
            {
                if (ImageUri == null)
                {
                    return false;
                }

                return IsImageFile(ImageUri.AbsolutePath);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }            

            return false;
        }
       
        /// <summary>
        /// Decides by file extension alone and ignores case; ".tif" and ".tiff" both count, while a
        /// video extension does not.
        /// </summary>
        public static bool IsImageFile(string ImageFileName)
        {
            try
            {
                if (String.IsNullOrEmpty(ImageFileName))
                {
                    return false;
                }

                // As in IsVideoFile, a name without an extension or a path that Path rejects ends
                // in false.
                string Ext = System.IO.Path.GetExtension(ImageFileName).ToLower();

                switch (Ext)
                {
                    case ".jpg":
                    case ".jpeg":
                    case ".png":
                    case ".gif":
                    case ".bmp":
                    case ".tiff":
                    case ".tif":
                        return true;
                    default:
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
        /// Tests this block's source path; no path means false.
        /// </summary>
        public bool IsImageFile()
        {
            return IsImageFile(OriginalImageFileName);
        }

        /// <summary>
        /// Draws every block of the slide into one visual at ZoomFactor: blocks with RTF as
        /// black-outlined glyphs with an optional black shadow, and blocks without RTF as their
        /// image stretched into their scaled Bounds. An empty visual is returned if drawing fails
        /// early.
        /// </summary>
        public static DrawingVisual GetOverlayTextVisual(MediaSlide Slide, double ZoomFactor)
        {
            DrawingVisual OverlayVisual;

            OverlayVisual = new DrawingVisual();

            try
            {
                DrawingContext drawingContext = OverlayVisual.RenderOpen();

                // The slide's origin is 0,0, so text positions are just each block's Bounds times
                // the zoom.
                System.Windows.Rect bgRect = new System.Windows.Rect(
                    0,
                    0,
                    Slide.SlideGroup.SlideSizeWidth * ZoomFactor,
                    Slide.SlideGroup.SlideSizeHeight * ZoomFactor);

                //Draw the overlay (text, etc.)
                foreach (RenderBlock block in Slide.RenderBlocks)
                {
                    // Blocks with any RTF are drawn as text only; their image file, if any, is not
                    // drawn here.
                    if (!String.IsNullOrEmpty(block.RTF))
                    {
                        //Create a formatted text object using the specified font description
                        FormattedText fmtTxt = GetFormattedText(block, ZoomFactor, Slide.SlideGroup.FontSizeFactor);

                        // Top-aligned by default. Horizontal placement comes from the
                        // FormattedText's TextAlignment within MaxTextWidth; the block's
                        // HorizontalAlignment field is not read here.
                        System.Windows.Rect tgtRect = new System.Windows.Rect(
                            bgRect.Left + (block.Bounds.Left * ZoomFactor),
                            bgRect.Top + (block.Bounds.Top * ZoomFactor),
                            (block.Bounds.Width * ZoomFactor),
                            (block.Bounds.Height * ZoomFactor));

                        // For Bounds top 100, height 200, zoom 0.5, text height 30 and shadow
                        // height 4: Bottom gives 300*0.5-30-2=118, Center gives 50+(50-15)=85, Top
                        // and Stretch keep 50.
                        switch (block.VerticalAlignment)
                        {
                            case VerticalAlignment.Bottom:
                                // fmtTxt.Height is already zoomed, since the font sizes include
                                // the zoom. The text is then lifted by the shadow height so the
                                // shadow stays inside the bounds.
                                tgtRect.Y = (block.Bounds.Bottom * ZoomFactor) - fmtTxt.Height;
                                // Only a downward shadow is allowed for; a zero or upward shadow
                                // leaves the text flush with the bottom.
                                if (block.ShadowOffset.Height > 0)
                                {
                                    tgtRect.Y = tgtRect.Y - (block.ShadowOffset.Height * ZoomFactor);
                                }       
                                break;
                            case VerticalAlignment.Center:
                                // The block's Left is not added to Y, which this line does not
                                // need.
                                tgtRect.Y = (block.Bounds.Top * ZoomFactor) + (((block.Bounds.Height * ZoomFactor) / 2) - (fmtTxt.Height / 2));
                                break;
                            case VerticalAlignment.Stretch:
                            case VerticalAlignment.Top:
                            default:                                
                                break;
                        }

                       System.Windows.Media.Color BackgroundColor;
                       BackgroundColor = new System.Windows.Media.Color();
                       BackgroundColor.A = block.BackgroundColor.A;
                       BackgroundColor.R = block.BackgroundColor.R;
                       BackgroundColor.G = block.BackgroundColor.G;
                       BackgroundColor.B = block.BackgroundColor.B;

                       TranslateTransform ShadowTranslate = null;

                       // A zero offset in both directions means no shadow pass is drawn.
                       if (block.ShadowOffset.Width != 0 || block.ShadowOffset.Height != 0)
                           ShadowTranslate = new TranslateTransform(block.ShadowOffset.Width * ZoomFactor, block.ShadowOffset.Height * ZoomFactor);

                       // BuildGeometry places the text's top-left corner at the aligned point and
                       // returns geometry already in zoomed coordinates.
                       Geometry formGeometry = fmtTxt.BuildGeometry(new System.Windows.Point(tgtRect.X, tgtRect.Y));


                       //This should always be the case, but just in case there were no valid or visible characters, check to make sure
                       if (formGeometry is GeometryGroup)
                       {
                           // Each inner child below is paired, in order, with the next entry of
                           // TextForegroundBrushes and VCharOffsets, so those lists must hold one
                           // entry per drawn glyph in the same order.
                           GeometryGroup formGeomGroup = (GeometryGroup)formGeometry;

                           // The lists are read as filled by the GetFormattedText call made above
                           // for this block.
                           IEnumerator<Brush> BrushEnum = block.TextForegroundBrushes.GetEnumerator();
                           IEnumerator<int> OffsetEnum = block.VCharOffsets.GetEnumerator();

                           foreach (Geometry FormGeom in formGeomGroup.Children)
                           {
                               // Children that are not groups are skipped and use up no brush or
                               // offset.
                               if (FormGeom is GeometryGroup)
                               {                                   
                                   //Each character should have the correct style and placement attributes.  For offset specifically,
                                   //Rather than using a ratio of the text, we can instantiate a new TranslateTransform on the fly
                                   //Using the actual offset provided by the RTF read, and moving the character by that amount                                   
                                   
                                   foreach (Geometry G in ((GeometryGroup)FormGeom).Children)
                                   {
                                       // Both enumerators advance together, once per glyph, which
                                       // keeps brush and offset paired.
                                       BrushEnum.MoveNext();
                                       OffsetEnum.MoveNext();

                                       Brush CharBrush = BrushEnum.Current;
                                       int CharOffset = OffsetEnum.Current;

                                       TranslateTransform VCharTranslate = null;

                                       // A positive offset, as RichTextBox reports for raised
                                       // text, moves the glyph up by that amount.
                                       VCharTranslate = new TranslateTransform(0, -CharOffset);

                                       if (VCharTranslate != null)
                                       {
                                           drawingContext.PushTransform(VCharTranslate);
                                       }

                                       // The shadow is drawn first, in black with the same
                                       // outline, so the coloured glyph is painted over it.
                                       if (ShadowTranslate != null)
                                       {
                                           drawingContext.PushTransform(ShadowTranslate);
                                           drawingContext.DrawGeometry(Brushes.Black, new Pen(Brushes.Black, block.OutlineWidth), G);
                                           drawingContext.Pop();
                                       }

                                       // Each Push above is matched by a Pop, so no transform
                                       // carries over to the next glyph.
                                       drawingContext.DrawGeometry(CharBrush, new Pen(Brushes.Black, block.OutlineWidth), G);

                                       if (VCharTranslate != null)
                                       {
                                           drawingContext.Pop();
                                       }
                                   }
                               }
                           }
                       }                       
                    }
                    else
                    {
                        //Draw the image, if we have one
                        if (block.OriginalImageFileName != null)
                        {
                            try
                            {
                                // The image is drawn at its Bounds scaled by ZoomFactor, as the
                                // text is. A file that cannot be loaded is skipped silently so
                                // the other blocks still render.
                                System.Windows.Media.Imaging.BitmapImage img = new BitmapImage(new System.Uri(block.OriginalImageFileName));

                                // The image is drawn into the rect and stretched to it; the
                                // block's StretchMode is not used here.
                                drawingContext.DrawImage(img, new System.Windows.Rect(block.Bounds.Left * ZoomFactor, block.Bounds.Top * ZoomFactor, block.Bounds.Width * ZoomFactor, block.Bounds.Height * ZoomFactor));
                            }
                            catch
                            {                               
                            }
                        }
                    }
                }

                // The context must be closed before the visual is rendered, or the drawing is not
                // committed.
                drawingContext.Close();                
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return OverlayVisual;
        }

        public static string ReplaceTextFields(string Text, SlideGroup SlideGroup)
        {
            try
            {
                // Empty text and a missing group both give "", not the original text.
                if (String.IsNullOrEmpty(Text) || SlideGroup == null)
                {
                    return "";
                }

                try
                {
                    // A null value removes the field, since String.Replace treats a null
                    // replacement as empty.
                    Text = Text.Replace("{copyright}", SlideGroup.Copyright);

                    Text = Text.Replace("{author}", SlideGroup.Author);

                    Text = Text.Replace("{license}", SlideGroup.License);

                    Text = Text.Replace("{title}", SlideGroup.Title);
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            // If a replacement throws, the fields replaced before it stay replaced.
            return Text;
        }

        /// <summary>
        /// Builds the FormattedText for a block: plain text with its fields filled in, then font,
        /// weight, style, underline, size and alignment copied from the RTF one character at a
        /// time. As a side effect it rebuilds the block's brush and offset lists.
        /// </summary>
        public static FormattedText GetFormattedText(RenderBlock RenderBlock, double ZoomFactor, double FontSizeFactor)
        {
            try
            {
                //Get the raw text
                string Text = MediaViewerCtrl.GetTextFromRTF(RenderBlock.RTF);                

                //Apply text template fields
                if (RenderBlock.ParentSlide != null && RenderBlock.ParentSlide.SlideGroup != null)
                {
                    // Fields are filled only when the block belongs to a slide in a group;
                    // otherwise the braces stay in the text.
                    Text = ReplaceTextFields(Text, RenderBlock.ParentSlide.SlideGroup);
                }

                //Clean up text content
                Text = Text.Replace("\n", "\r");
                // One pass over pairs, so "a\r\n\r\nb" becomes "a\r\r\r\rb" and then "a\r\rb";
                // longer runs are only halved.
                Text = Text.Replace("\r\r", "\r");

                // A leading line break gets a space in front, so "\rHi" becomes " \rHi" and the
                // text no longer begins with a line break.
                if (Text.StartsWith("\r"))
                {
                    Text = " " + Text;
                }

                //Create a formatted text object using the specified font description
                FormattedText fmtTxt = new FormattedText(
                                                          Text,
                                                          new CultureInfo("en-us"),
                                                          System.Windows.FlowDirection.LeftToRight,
                                                          new Typeface(new System.Windows.Media.FontFamily("Arial"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.Bold, System.Windows.FontStretches.Normal),
                                                          10,
                                                          System.Windows.Media.Brushes.Black);

                //Apply the RTF settings to the formatted text based on character offsets
                try
                {
                    //Tools can provide really basic text (like PowerPoint) that\rather
                    //than a the richest possible version, just store the font details                    
                    //and overlay them over the text to render
                    if (!String.IsNullOrEmpty(RenderBlock.RTF))
                    {
                        // Zero or negative bounds leave the text unconstrained on that axis.
                        if (RenderBlock.Bounds.Height > 0)
                        {
                            fmtTxt.MaxTextHeight = RenderBlock.Bounds.Height * ZoomFactor;                            
                        }

                        if (RenderBlock.Bounds.Width > 0)
                        {
                            fmtTxt.MaxTextWidth = RenderBlock.Bounds.Width * ZoomFactor;
                        }                        
                        
                        //We also need to be able to paint each character individually when we composite the text
                        //over the image
                        RenderBlock.TextForegroundBrushes = new List<Brush>();
                        // Both lists are replaced here, so every call starts them afresh for this
                        // block.
                        RenderBlock.VCharOffsets = new List<int>();

                        //Read the RTF text (control words are stripped) and apply
                        //the font styling information
                        System.Windows.Forms.RichTextBox RtfViewer = new System.Windows.Forms.RichTextBox();                        

                        // Fields are filled in the RTF as well, so the RichTextBox sees the same
                        // text as the plain string.
                        string RtfText = RenderBlock.RTF;

                        if (RenderBlock.ParentSlide != null && RenderBlock.ParentSlide.SlideGroup != null)
                        {
                            RtfText = ReplaceTextFields(RtfText, RenderBlock.ParentSlide.SlideGroup);
                        }

                        // The WinForms RichTextBox parses the RTF; its text then holds each line
                        // break as "\n".
                        RtfViewer.Rtf = RtfText;
                        // CharOffset indexes the FormattedText and moves by CharLength;
                        // PreviousLineLength is the index just past the last newline seen.
                        int CharOffset = 0;
                        int PreviousLineLength = 0;
                        // Selecting each character in turn exposes that character's font, colour,
                        // offset and alignment.
                        for (int i = 0; i < RtfViewer.TextLength; i++)
                        {
                            //Track the character farthest to the right, but in the special case where the ENTIRE character is a newline,
                            //assume that it ends on the next character.  This only seems to happen right after called with a newline as a result
                            //of 
                            int CharLength = 1;

                            // Selecting one character makes the Selection properties below
                            // describe that character.
                            RtfViewer.Select(i, 1);
                            if (RtfViewer.SelectedText == "\n")
                            {
                                // A newline directly after another newline, or at index 0, covers
                                // two FormattedText characters. For RichTextBox text "a\n\nb" the
                                // offsets run 0, 1, 2 (length 2), then 4.
                                if (i == PreviousLineLength)
                                {
                                    CharLength++;                                 
                                }                                

                                // Records where the next line starts, so the test above can spot
                                // an empty line.
                                PreviousLineLength = i+1;
                            }
                            
                            // The style setters apply to the range CharOffset to
                            // CharOffset+CharLength; a range beyond the text throws, and the catch
                            // below then keeps the styling done so far.
                            fmtTxt.SetFontFamily(RtfViewer.SelectionFont.FontFamily.Name, CharOffset, CharLength);
                            if ((RtfViewer.SelectionFont.Style & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold)
                            {
                                fmtTxt.SetFontWeight(System.Windows.FontWeights.Bold, CharOffset, CharLength);
                            }
                                
                            if ((RtfViewer.SelectionFont.Style & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
                            {
                                fmtTxt.SetFontStyle(System.Windows.FontStyles.Italic, CharOffset, CharLength);
                            }

                            if ((RtfViewer.SelectionFont.Style & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline)
                            {
                                fmtTxt.SetTextDecorations(System.Windows.TextDecorations.Underline, CharOffset, CharLength);
                            }

                            // The size scales with both factors, so 24 points at zoom 0.5 with a
                            // font factor of 2 gives 24.
                            fmtTxt.SetFontSize(RtfViewer.SelectionFont.SizeInPoints * ZoomFactor * FontSizeFactor, CharOffset, CharLength);

                            //Apply the paragraph Alignment to the fmtTxt
                            //The whole textblock should be the same, which shouldn't be surprising since the
                            //numbers themselves are not length or character based but rather row/line based
                            switch (RtfViewer.SelectionAlignment)
                            {
                                // TextAlignment covers the whole text, so each character
                                // overwrites it and the last character's paragraph alignment wins.
                                case System.Windows.Forms.HorizontalAlignment.Left:
                                    fmtTxt.TextAlignment = System.Windows.TextAlignment.Left;
                                    break;
                                case System.Windows.Forms.HorizontalAlignment.Center:
                                    fmtTxt.TextAlignment = System.Windows.TextAlignment.Center;
                                    break;
                                case System.Windows.Forms.HorizontalAlignment.Right:
                                    fmtTxt.TextAlignment = System.Windows.TextAlignment.Right;
                                    break;
                            }
                            
                            // A brush and offset are recorded only for characters that produce a
                            // glyph, so the lists match the glyph children walked in
                            // GetOverlayTextVisual. Only white space draws no glyph.
                            if (!String.IsNullOrWhiteSpace(RtfViewer.SelectedText))
                            {
                                RenderBlock.TextForegroundBrushes.Add(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(RtfViewer.SelectionColor.A, RtfViewer.SelectionColor.R, RtfViewer.SelectionColor.G, RtfViewer.SelectionColor.B)));
                                RenderBlock.VCharOffsets.Add(RtfViewer.SelectionCharOffset);
                            }

                            // Advances by two after an empty-line newline, keeping later offsets
                            // aligned as in the trace above.
                            CharOffset += CharLength;
                        }
                        // Not reached when a setter throws, since the catch below skips it.
                        RtfViewer.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // The unstyled or partly styled text is still returned below, and the lists
                    // may be only partly filled.
                    Program.WriteAppException(ex);
                    //The font styling read was wrong, just ignore it and move on
                }

                return fmtTxt;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            // Reached only when reading the text or building the FormattedText throws.
            return null;
            
        }

        /// <summary>
        /// Loads the slide's cached overlay PNG as an image, or returns null when it could not be
        /// made.
        /// </summary>
        public static BitmapImage GetOverlayBitmapImage(MediaSlide Slide)
        {
            try
            {
                string OverlayFile = GetOverlayBitmapFile(Slide);

                if (OverlayFile != null && File.Exists(OverlayFile))
                {
                    return new BitmapImage(new Uri(OverlayFile));
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }


            return null;
        }

        /// <summary>
        /// Returns the path of the slide's text and image overlay PNG, rendering it at zoom 1.0
        /// only when the file does not yet exist; an existing file is reused whatever the slide now
        /// holds.
        /// </summary>
        public static string GetOverlayBitmapFile(MediaSlide Slide)
        {
            // Without a group there is no slide size to render at.
            if (Slide == null || Slide.SlideGroup == null)
            {
                return null;
            }

            try
            {
                // Named by the hex hash code of the slide ID, so each slide has one overlay file
                // in Program.TempPath.
                string OverlayFile = System.IO.Path.Combine(Program.TempPath, Slide.ID.GetHashCode().ToString("x") + ".png");              

                if (!File.Exists(OverlayFile))
                {
                    //Render the overlay text, if there is any.
                    DrawingVisual OverlayVisual = RenderBlock.GetOverlayTextVisual(Slide, 1.0);

                    if (OverlayVisual != null)
                    {
                        //Get an image from the canvas
                        RenderTargetBitmap Target = new RenderTargetBitmap(Slide.SlideGroup.SlideSize.Width, Slide.SlideGroup.SlideSize.Height, 96d, 96d, PixelFormats.Default);
                        // The bitmap is the slide's full size at zoom 1.0, matching the
                        // coordinates of GetOverlayTextVisual.
                        Target.Render(OverlayVisual);

                        //Make sure the directory exists to write this file
                        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(OverlayFile)))
                        {
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(OverlayFile));
                        }

                        //Save it as the overlay file
                        RenderBlock.SaveImage(Target, OverlayFile);
                    }
                }

                // The path is returned even if saving failed, so callers check that the file
                // exists.
                return OverlayFile;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return null;
        }

        /// <summary>
        /// Builds a Width by Height PNG in a MemoryStream: black bars, the background block's
        /// thumbnail fitted to the slide's aspect ratio, and the text overlay on top. Sizes without
        /// area or any error give an empty stream.
        /// </summary>
        public static System.IO.MemoryStream GetCompositeThumbnail(RenderBlock Background, MediaSlide Slide, int Width, int Height)
        {
            try
            {
                // A RenderTargetBitmap cannot have zero size, so an empty stream is returned.
                if (Width <= 0 || Height <= 0)
                {
                    return new System.IO.MemoryStream();
                }

                //Calculate smallest pixel offset to get the image inside the canvas

                //Get the ratio of the slide size to the thumbnail size on each axis
                double WidthRatio = (double)Slide.SlideGroup.SlideSizeWidth / (double)Width;
                // A larger ratio means that axis needs more shrinking, so it decides the fit.
                double HeightRatio = (double)Slide.SlideGroup.SlideSizeHeight / (double)Height;

                //Calculate the new offset and the precise width and height
                Rect NewRect;

                // Slide 1024 by 768 in 160 by 160: ratios 6.4 and 4.8 give a 160 by 120 rect at
                // top 20.
                if (WidthRatio > HeightRatio)
                {
                    //The slide is relatively wider, so fit to the width and center vertically
                    NewRect = new Rect(0, (int)((Height - Height * HeightRatio / WidthRatio) / 2), Width, (int)(Height * HeightRatio / WidthRatio));
                }
                else
                {
                    // Slide 768 by 1024 in 160 by 160 gives a 120 by 160 rect at left 20; equal
                    // ratios come here and fill the whole thumbnail.
                    NewRect = new Rect((int)((Width - Width * WidthRatio / HeightRatio) / 2), 0, (int)(Width * WidthRatio / HeightRatio), Height);
                }

                //Get the image file for the given filename
                string BackgroundThumb = Background.GetThumbnailImageFile((int)NewRect.Width, (int)NewRect.Height);
                // Stays "" for small thumbnails, so the File.Exists check below skips the overlay.
                string OverlayThumb = "";

                // Only thumbnails taller than 50 pixels get the overlay.
                if (Height > 50)
                {
                    //Only composite the overlay on thumbnails large enough to show it
                    RenderBlock TextOverlayBlock = new RenderBlock(Slide, Background.Bounds, GetOverlayBitmapFile(Slide));
                    // A throwaway block wraps the overlay PNG so it goes through the same cached
                    // thumbnail scaling as an image.
                    OverlayThumb = TextOverlayBlock.GetThumbnailImageFile((int)NewRect.Width, (int)NewRect.Height);
                }

                // The full thumbnail area; NewRect sits inside it.
                System.Windows.Rect NormalRect = new System.Windows.Rect(0, 0, Width, Height);
                DrawingVisual drawingVisual = new DrawingVisual();

                using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                {
                    //Draw the overall background
                    drawingContext.DrawRectangle(System.Windows.Media.Brushes.Black,
                                                        null,
                                                        NormalRect
                                                        );

                    //Draw the actual image
                    if (File.Exists(BackgroundThumb))
                    {
                        BitmapSource image = new BitmapImage(new Uri(BackgroundThumb));
                        drawingContext.DrawImage(image, NewRect);
                    }
                    else
                    {
                        // A missing background thumbnail, such as a video frame not grabbed yet,
                        // shows as a grey fill of the same rect.
                        BitmapSource image = CreateColorBitmap(System.Windows.Media.Colors.Gray);
                        drawingContext.DrawImage(image, NewRect);
                    }                    

                    //Draw the overlay text
                    if (File.Exists(OverlayThumb))
                    {
                        BitmapSource image = new BitmapImage(new Uri(OverlayThumb));
                        drawingContext.DrawImage(image, NewRect);
                    }                    
                }

                //Save the image to a temporary file and return the stream
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)NormalRect.Width, (int)NormalRect.Height, 96d, 96d, PixelFormats.Default);
                // Draws the layers into a bitmap of exactly Width by Height pixels.
                rtb.Render(drawingVisual);                

                // One file per slide, overwritten on each call; the bytes are then copied into
                // memory.
                string ThumbFile = System.IO.Path.Combine(Program.TempPath, Slide.ID.GetHashCode().ToString("x") + "_thumb.png");
                SaveImage(rtb, ThumbFile);

                // The file's bytes are copied so the returned stream does not hold the file open.
                System.IO.MemoryStream Stream = new System.IO.MemoryStream();

                using (System.IO.FileStream Fs = new System.IO.FileStream(ThumbFile, System.IO.FileMode.Open))
                {
                    byte[] Buffer = new byte[Fs.Length];

                    Fs.Read(Buffer, 0, (int)Fs.Length);
                    Stream.Write(Buffer, 0, (int)Fs.Length);
                }

                // Rewound so the caller reads from the first byte.
                Stream.Position = 0;
                return Stream;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }            

            // Failures give an empty stream, never null.
            return new System.IO.MemoryStream();
        }

        /// <summary>
        /// Serialized image bytes: the file is embedded only when it lies under the system temp
        /// folder, as generated colour PNGs and files restored by this setter do.
        /// </summary>
        public byte[] BlockImage
        {
            get 
            {
                try
                {
                    FileInfo fi = new FileInfo(OriginalImageFileName);

                    // The test is a substring match on the full path, and the file must also
                    // exist; otherwise null is returned and no bytes are stored.
                    if (fi.FullName.Contains(Path.GetTempPath()) && fi.Exists)
                    {
                        return File.ReadAllBytes(fi.FullName);
                    }
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }

                return null;
            }
            set 
            {
                try
                {
                    // The name is "LM" plus the current file's base name, so the setter uses
                    // whatever OriginalImageFileName holds when it runs; with none it yields
                    // "LM.png".
                    FileInfo fi = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LM" + System.IO.Path.GetFileNameWithoutExtension(OriginalImageFileName) + ".png"));

                    if (!Directory.Exists(fi.Directory.FullName))
                    {
                        Directory.CreateDirectory(fi.Directory.FullName);
                    }

                    // An existing file of that name is kept and its contents are not replaced.
                    if (!File.Exists(fi.FullName))
                    {
                        File.WriteAllBytes(fi.FullName, value);
                    }
                    
                    // The block now points at the temp copy, bypassing the property setter.
                    _OriginalImageFileName = fi.FullName;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }


    }
}
