using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace LiveMixApplication
{
    /// <summary>
    /// The output, hosted by ViewerForm. The current slide shows on the current layers; the next
    /// slide is loaded into the hidden next layers, which the transitions blend in and which
    /// become the current ones when the slide is taken.
    /// </summary>
    public class MediaViewerCtrl : UserControl
    {
        /// <summary>
        /// Layers in drawing order: current background, next background, current text, next text.
        /// </summary>
        private Grid LayerGrid;
        private Image CurrentBackgroundImage;
        public Image NextBackgroundImage;
        /// <summary>
        /// The background image, or the movie when the slide's background is a video.
        /// </summary>
        public FrameworkElement CurrentBackgroundElement;
        public FrameworkElement NextBackgroundElement;
        /// <summary>
        /// Null when the slide has no video background.
        /// </summary>
        public MediaElement CurrentBackgroundMovie;
        public MediaElement NextBackgroundMovie;
        public Image _CurrentTextElement;
        public Image _NextTextElement;
        /// <summary>
        /// Black cover over everything; the main window fades its opacity.
        /// </summary>
        public Rectangle Blackout;
        public bool BlackedOut;
        /// <summary>
        /// The slide group's soundtrack; the next one is loaded only when the next slide starts
        /// another group.
        /// </summary>
        public MediaPlayer CurrentSoundtrack;
        public MediaPlayer NextSoundtrack;
        private MediaSlide _CurrentSlide;
        private MediaSlide _NextSlide;

        public MediaViewerCtrl()
        {
            try
            {
                // ViewerForm makes the host 1600 px wider than its client area on each side; the
                // layers fill the client area in the middle and are not clipped when moved out.
                LayerGrid = new Grid();
                LayerGrid.Margin = new Thickness(1600, 0, 1600, 0);
                LayerGrid.ClipToBounds = false;

                CurrentBackgroundImage = NewImage();
                NextBackgroundImage = NewImage();
                _CurrentTextElement = NewImage();
                _NextTextElement = NewImage();
                CurrentBackgroundElement = CurrentBackgroundImage;
                NextBackgroundElement = NextBackgroundImage;

                Blackout = new Rectangle();
                Blackout.Fill = Brushes.Black;
                Blackout.Opacity = 0;
                Blackout.Margin = new Thickness(1600, 0, 1600, 0);

                // Blackout is outside the layer grid, so no Z order an effect gives a layer can
                // lift it above the blackout.
                Grid Root = new Grid();
                Root.Children.Add(LayerGrid);
                Root.Children.Add(Blackout);
                Content = Root;

                ResetLayers();
                SizeChanged += new SizeChangedEventHandler(MediaViewerCtrl_SizeChanged);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        public System.Windows.Forms.Integration.ElementHost HostElement { get; set; }

        /// <summary>
        /// True once the next slide is ready to take: at once for pictures, when the movie has
        /// opened for a video background.
        /// </summary>
        public bool NextSlideLoaded { get; private set; }

        /// <summary>
        /// Taking the slide that was loaded as next promotes the next layers; any other slide is
        /// loaded first. The background and the soundtrack stay when the slide shares them with
        /// the previous one.
        /// </summary>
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
                    if (value != _NextSlide)
                    {
                        NextSlide = value;
                    }
                    MediaSlide PreviousSlide = _CurrentSlide;

                    Image TextElement = _CurrentTextElement;
                    _CurrentTextElement = _NextTextElement;
                    _NextTextElement = TextElement;
                    _NextTextElement.Source = null;

                    if (!SameBackground(PreviousSlide, value))
                    {
                        CloseMovie(CurrentBackgroundMovie);
                        Image BackgroundImage = CurrentBackgroundImage;
                        CurrentBackgroundImage = NextBackgroundImage;
                        NextBackgroundImage = BackgroundImage;
                        CurrentBackgroundMovie = NextBackgroundMovie;
                        CurrentBackgroundElement = NextBackgroundElement;
                        if (CurrentBackgroundMovie != null)
                        {
                            CurrentBackgroundMovie.Play();
                        }
                    }
                    else
                    {
                        CloseMovie(NextBackgroundMovie);
                    }
                    NextBackgroundImage.Source = null;
                    NextBackgroundMovie = null;
                    NextBackgroundElement = NextBackgroundImage;

                    if (PreviousSlide == null || value == null || PreviousSlide.SlideGroup != value.SlideGroup)
                    {
                        CloseSoundtrack(CurrentSoundtrack);
                        CurrentSoundtrack = NextSoundtrack;
                    }
                    else
                    {
                        CloseSoundtrack(NextSoundtrack);
                    }
                    NextSoundtrack = null;
                    // The main window pauses the soundtrack and sets its position before a take.
                    if (CurrentSoundtrack != null)
                    {
                        CurrentSoundtrack.Play();
                    }

                    _CurrentSlide = value;
                    if (_NextSlide != null) _NextSlide.SlideUpdated -= NextSlide_SlideUpdated;
                    _NextSlide = null;
                    NextSlideLoaded = false;
                    ResetLayers();
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// Loads the slide into the hidden next layers. A background the current slide already
        /// shows is not loaded again, so a movie runs on across slides.
        /// </summary>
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
                    NextSlideLoaded = false;
                    // An edit of the slide loaded as next reloads its layers, so the take shows it as it stands.
                    if (_NextSlide != null) _NextSlide.SlideUpdated -= NextSlide_SlideUpdated;
                    _NextSlide = value;
                    if (_NextSlide != null) _NextSlide.SlideUpdated += NextSlide_SlideUpdated;
                    _NextTextElement.Source = RenderBlock.GetOverlayBitmapImage(value);

                    CloseMovie(NextBackgroundMovie);
                    NextBackgroundMovie = null;
                    NextBackgroundImage.Source = null;
                    if (!SameBackground(_CurrentSlide, value))
                    {
                        NextBackgroundMovie = LoadBackground(value, NextBackgroundImage);
                    }
                    if (NextBackgroundMovie != null)
                    {
                        NextBackgroundElement = NextBackgroundMovie;
                    }
                    else
                    {
                        NextBackgroundElement = NextBackgroundImage;
                    }

                    CloseSoundtrack(NextSoundtrack);
                    NextSoundtrack = null;
                    if (value != null && (_CurrentSlide == null || value.SlideGroup != _CurrentSlide.SlideGroup))
                    {
                        NextSoundtrack = LoadSoundtrack(value.SlideGroup);
                    }

                    ResetLayers();
                    NextSlideLoaded = NextBackgroundMovie == null;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
            }
        }

        /// <summary>
        /// The plain text of an RTF string.
        /// </summary>
        public static string GetTextFromRTF(string rtf)
        {
            try
            {
                using (System.Windows.Forms.RichTextBox RtfBox = new System.Windows.Forms.RichTextBox())
                {
                    RtfBox.Rtf = rtf;
                    return RtfBox.Text;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            return "";
        }

        /// <summary>
        /// Same test as Transition.Begin uses for ChangeBackground, inverted.
        /// </summary>
        private static bool SameBackground(MediaSlide Slide, MediaSlide OtherSlide)
        {
            return Slide != null && Slide.Background != null && OtherSlide != null && OtherSlide.Background != null &&
                Slide.Background.OriginalImageFileName == OtherSlide.Background.OriginalImageFileName;
        }

        private Image NewImage()
        {
            Image Layer = new Image();
            Layer.Stretch = Stretch.Uniform;
            return Layer;
        }

        /// <summary>
        /// Puts a picture background into the image, or returns a new paused movie for a video.
        /// </summary>
        private MediaElement LoadBackground(MediaSlide Slide, Image BackgroundImage)
        {
            if (Slide == null || Slide.Background == null)
            {
                return null;
            }
            if (Slide.Background.IsVideoFile())
            {
                MediaElement Movie = new MediaElement();
                // Manual, so that moving the movie between layers neither starts nor closes it.
                Movie.LoadedBehavior = MediaState.Manual;
                Movie.UnloadedBehavior = MediaState.Manual;
                Movie.Stretch = Slide.Background.StretchMode;
                Movie.MediaOpened += new RoutedEventHandler(Movie_MediaOpened);
                Movie.MediaEnded += new RoutedEventHandler(Movie_MediaEnded);
                Movie.Source = Slide.Background.GetOriginalImageUri();
                // Opens the file and shows the first frame without playing.
                Movie.Pause();
                return Movie;
            }
            // The display image is the picture already stretched onto a slide-sized canvas.
            string ImageFile = Slide.Background.GetDisplayImageFile();
            if (ImageFile != null && File.Exists(ImageFile))
            {
                BackgroundImage.Source = new BitmapImage(new Uri(ImageFile));
            }
            return null;
        }

        private MediaPlayer LoadSoundtrack(SlideGroup Group)
        {
            if (Group == null || String.IsNullOrEmpty(Group.SoundTrack))
            {
                return null;
            }
            MediaPlayer Soundtrack = new MediaPlayer();
            Soundtrack.Open(new Uri(Program.DecodeFilePath(Group.SoundTrack)));
            return Soundtrack;
        }

        private void CloseMovie(MediaElement Movie)
        {
            if (Movie != null)
            {
                Movie.Close();
            }
        }

        private void CloseSoundtrack(MediaPlayer Soundtrack)
        {
            if (Soundtrack != null)
            {
                Soundtrack.Close();
            }
        }

        private void Movie_MediaOpened(object sender, RoutedEventArgs e)
        {
            if (sender == NextBackgroundMovie)
            {
                NextSlideLoaded = true;
            }
        }

        private void Movie_MediaEnded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender == CurrentBackgroundMovie && _CurrentSlide != null && _CurrentSlide.AdvanceAtEnd)
                {
                    MainWindow.TheMainWindow.Take(true);
                }
                else if (sender == CurrentBackgroundMovie && _CurrentSlide != null && _CurrentSlide.LoopBackground)
                {
                    CurrentBackgroundMovie.Position = TimeSpan.Zero;
                    CurrentBackgroundMovie.Play();
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        private void NextSlide_SlideUpdated(object sender, EventArgs<string> e)
        {
            NextSlide = _NextSlide;
        }

        /// <summary>
        /// The resting state the effects start from: the layers in drawing order, current shown,
        /// next hidden, no mask, no Z order, each letterboxed to its slide.
        /// </summary>
        private void ResetLayers()
        {
            LayerGrid.Children.Clear();
            foreach (FrameworkElement Layer in new FrameworkElement[] { CurrentBackgroundElement, NextBackgroundElement, _CurrentTextElement, _NextTextElement })
            {
                Layer.OpacityMask = null;
                Panel.SetZIndex(Layer, 0);
                LayerGrid.Children.Add(Layer);
            }
            CurrentBackgroundElement.Opacity = 1;
            _CurrentTextElement.Opacity = 1;
            NextBackgroundElement.Opacity = 0;
            _NextTextElement.Opacity = 0;
            SetLayerMargins();
        }

        private void SetLayerMargins()
        {
            CurrentBackgroundElement.Margin = GetSlideMargin(_CurrentSlide);
            _CurrentTextElement.Margin = GetSlideMargin(_CurrentSlide);
            NextBackgroundElement.Margin = GetSlideMargin(_NextSlide);
            _NextTextElement.Margin = GetSlideMargin(_NextSlide);
        }

        /// <summary>
        /// The slide fitted into the viewer's client area at its group's aspect ratio, as margins:
        /// the rectangle Uncover starts from.
        /// </summary>
        internal Thickness GetSlideMargin(MediaSlide Slide)
        {
            if (Slide == null || Slide.SlideGroup == null)
            {
                return new Thickness(0);
            }
            Rect ContainerRect = DrawingHelper.ScaleRectToFitContainer(DrawingHelper.ToRect(MainWindow.Viewer.ClientRectangle), new Rect(0, 0, Slide.SlideGroup.SlideSize.Width, Slide.SlideGroup.SlideSize.Height));
            return new Thickness(ContainerRect.Left, ContainerRect.Top, ContainerRect.Left, ContainerRect.Top);
        }

        private void MediaViewerCtrl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                SetLayerMargins();
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }
    }
}
