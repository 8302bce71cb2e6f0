using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    /// <summary>
    /// Base of the transition effects. The main window calls Begin, then SetProgress from 0 to
    /// 100, then End, on the transition of the slide that is coming in; each effect works on the
    /// viewer's four layers.
    /// </summary>
    [XmlInclude(typeof(Fade))]
    [XmlInclude(typeof(Cut))]
    [XmlInclude(typeof(CutThroughBlack))]
    [XmlInclude(typeof(FadeThroughBlack))]
    [XmlInclude(typeof(Dissolve))]
    [XmlInclude(typeof(Blinds))]
    [XmlInclude(typeof(Checkerboard))]
    [XmlInclude(typeof(Wipe))]
    [XmlInclude(typeof(Uncover))]
    public abstract class Transition
    {
        public enum Effects
        {
            Fade,
            Cut,
            CutThroughBlack,
            FadeThroughBlack,
            Dissolve,
            Blinds,
            Checkerboard,
            Wipe,
            Uncover,
            Cover,
            Zoom,
            Split,
            Push
        }

        public enum Directions
        {
            None = 0,
            Up,
            Down,
            Left,
            Right,
            LeftUp,
            LeftDown,
            RightUp,
            RightDown,
            Horizontal,
            Vertical,
            In,
            Out,
            HorizontalIn,
            HorizontalOut,
            VerticalIn,
            VerticalOut
        }

        private int _TransitionTime;

        public Directions Direction;

        /// <summary>
        /// Set by Begin: true when the next slide shows another background than the current one,
        /// so the effect has to move the background layers too.
        /// </summary>
        [XmlIgnore]
        public bool ChangeBackground;

        /// <summary>
        /// Length of the transition in milliseconds.
        /// </summary>
        public virtual int TransitionTime
        {
            get
            {
                return _TransitionTime;
            }
            set
            {
                _TransitionTime = value;
            }
        }

        protected static MediaViewerCtrl Viewer
        {
            get
            {
                return MainWindow.Viewer.MediaViewer;
            }
        }

        public abstract Transition MakeCopy();

        public virtual Directions[] AvailableDirections
        {
            get
            {
                return new Directions[0];
            }
        }

        /// <summary>
        /// Works out whether the background changes and returns the layers to their resting state,
        /// so that nothing a previous effect left (mask, offset, Z order) shows.
        /// </summary>
        public virtual void Begin()
        {
            if (Program.Defcon1Enabled)
            {
                return;
            }
            try
            {
                MediaSlide CurrentSlide = Viewer.CurrentSlide;
                MediaSlide NextSlide = Viewer.NextSlide;

                ChangeBackground = CurrentSlide == null || CurrentSlide.Background == null ||
                    NextSlide == null || NextSlide.Background == null ||
                    CurrentSlide.Background.OriginalImageFileName != NextSlide.Background.OriginalImageFileName;

                ResetLayer(Viewer.CurrentBackgroundElement, 1, CurrentSlide);
                ResetLayer(Viewer.NextBackgroundElement, 0, NextSlide);
                ResetLayer(Viewer._CurrentTextElement, 1, CurrentSlide);
                ResetLayer(Viewer._NextTextElement, 0, NextSlide);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Opacity as given, no mask, no Z order, and letterboxed to Slide the way the viewer lays
        /// out its layers.
        /// </summary>
        private static void ResetLayer(FrameworkElement Element, double Opacity, MediaSlide Slide)
        {
            if (Element == null)
            {
                return;
            }

            Element.Opacity = Opacity;
            Element.OpacityMask = null;
            Panel.SetZIndex(Element, 0);
            Element.Margin = Viewer.GetSlideMargin(Slide);
        }

        public virtual void SetProgress(double Percent)
        {
        }

        /// <summary>
        /// Shows the effect's last frame: the main window resets the slider to 0 before it calls
        /// End, and the take swaps the slides only after that frame has been drawn.
        /// </summary>
        public virtual void End()
        {
            SetProgress(100);
        }

        /// <summary>
        /// Turns a point relative to the element (0..1 on each axis) into the element's own
        /// coordinates.
        /// </summary>
        public Point GetGradientPoint(FrameworkElement Element, Point Relative)
        {
            if (Element == null)
            {
                return Relative;
            }

            return new Point(Relative.X * Element.ActualWidth, Relative.Y * Element.ActualHeight);
        }

        /// <summary>
        /// Returns a brush with no stops from Start to End (relative points), made the element's
        /// opacity mask; the caller adds the stops. A missing element still gets a brush.
        /// </summary>
        public LinearGradientBrush GetGradientBrush(FrameworkElement Element, Point Start, Point End)
        {
            LinearGradientBrush Brush = new LinearGradientBrush();
            Brush.MappingMode = BrushMappingMode.Absolute;
            Brush.StartPoint = GetGradientPoint(Element, Start);
            Brush.EndPoint = GetGradientPoint(Element, End);

            if (Element != null)
            {
                Element.Opacity = 1;
                Element.OpacityMask = Brush;
            }

            return Brush;
        }

        /// <summary>
        /// Makes a new transition of the given effect. Effects without a class of their own take
        /// the nearest one: Cover is played as Uncover, the others as Fade.
        /// </summary>
        public static Transition GetTransition(Effects Effect, Directions Direction, int TransitionTime)
        {
            Transition NewTransition;

            switch (Effect)
            {
                case Effects.Cut:
                    NewTransition = new Cut();
                    break;
                case Effects.CutThroughBlack:
                    NewTransition = new CutThroughBlack();
                    break;
                case Effects.FadeThroughBlack:
                    NewTransition = new FadeThroughBlack();
                    break;
                case Effects.Dissolve:
                    NewTransition = new Dissolve();
                    break;
                case Effects.Blinds:
                    NewTransition = new Blinds();
                    break;
                case Effects.Checkerboard:
                    NewTransition = new Checkerboard();
                    break;
                case Effects.Wipe:
                    NewTransition = new Wipe();
                    break;
                case Effects.Uncover:
                case Effects.Cover:
                    NewTransition = new Uncover();
                    break;
                case Effects.Fade:
                case Effects.Zoom:
                case Effects.Split:
                case Effects.Push:
                default:
                    NewTransition = new Fade();
                    break;
            }

            NewTransition.TransitionTime = TransitionTime;
            NewTransition.Direction = Direction;

            return NewTransition;
        }
    }
}
