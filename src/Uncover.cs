/*
 * Animates a slide change in which the current slide slides off in one of eight directions and
 * reveals the next slide underneath. Begin stacks the viewer's text and background elements and
 * makes both texts opaque. SetProgress is then called with a percentage. Each call moves the
 * current text, and the current background when ChangeBackground is set, by a margin offset, and
 * rebuilds an opacity mask so the next text shows only over the area the current slide has left.
 * End hands back to the base transition. All elements are reached through the inherited Viewer.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace LiveMixApplication
{
    /// <summary>
    /// Direction selects which way the current slide leaves; any value without its own case in
    /// SetProgress behaves like Right.
    /// </summary>
    public class Uncover : Transition
    {
        /// <summary>
        /// Holds the mask built by the latest SetProgress call, which is also assigned to the next
        /// text element; each call builds a new brush rather than editing this one.
        /// </summary>
        DrawingBrush _OpacityMask;

        /// <summary>
        /// TransitionTime and Direction keep whatever values the base class gives them.
        /// </summary>
        public Uncover()
        {
        }

        public Uncover(int TransitionTime, Directions Direction)
        {
            this.TransitionTime = TransitionTime;
            this.Direction = Direction;
        }

        /// <summary>
        /// Only TransitionTime and Direction are passed to the new instance; the copy has no mask
        /// until its own SetProgress runs.
        /// </summary>
        public override Transition MakeCopy()
        {
            return new Uncover(TransitionTime, Direction);
        }

        public override Directions[] AvailableDirections
        {
            get
            {
                // Returns a new array on each call, listing the eight compass directions clockwise
                // from Up; each one has its own case in SetProgress.
                return new Directions[]
                    {
                        Directions.Up,
                        Directions.RightUp,
                        Directions.Right,
                        Directions.RightDown,
                        Directions.Down,
                        Directions.LeftDown,
                        Directions.Left,
                        Directions.LeftUp,
                    };
            }
        }

        public override void Begin()
        {
            try
            {
                base.Begin();
                // The current slide is kept above the next one, so it covers it until it slides
                // away. Both texts sit above both backgrounds: the next text shows, through its
                // mask, where the current slide has moved away, even when the background stays.
                Panel.SetZIndex(Viewer._CurrentTextElement, 4);
                Panel.SetZIndex(Viewer.CurrentBackgroundElement, 2);
                Panel.SetZIndex(Viewer._NextTextElement, 3);
                Panel.SetZIndex(Viewer.NextBackgroundElement, 1);
                // Both texts start fully opaque; the reveal comes from the mask and the movement,
                // not from fading.
                Viewer._NextTextElement.Opacity = 1;
                Viewer._CurrentTextElement.Opacity = 1;
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed, so a failed Begin leaves the elements in
                // whatever state they had reached.
                Program.WriteAppException(exc);
            }
        }

        public override void SetProgress(double Percent)
        {
            try
            {
                // The base class receives the unclamped value; only the geometry below uses the
                // clamped one.
                base.SetProgress(Percent);
                // Clamping keeps offsets and rectangle sizes inside the container, so a width such
                // as W - Percent * W / 100 never goes negative.
                if (Percent < 0)
                    Percent = 0;
                if (Percent > 100)
                    Percent = 100;
                // ContainerRect is the area DrawingHelper fits the next slide's group size into
                // within the viewer's client area. Its Left and Top are the resting margins at 0
                // percent, and its Size is the distance a full slide travels.
                Rect ContainerRect = DrawingHelper.ScaleRectToFitContainer(DrawingHelper.ToRect(MainWindow.Viewer.ClientRectangle), new Rect(0, 0, Viewer.NextSlide.SlideGroup.SlideSize.Width, Viewer.NextSlide.SlideGroup.SlideSize.Height));
                Size ContainerSize = ContainerRect.Size;
                // SolidRect covers the whole container in mask coordinates, with its origin at 0,0
                // rather than at ContainerRect's position.
                GeometryDrawing SolidRect = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new Rect(0, 0, ContainerSize.Width, ContainerSize.Height)));
                GeometryDrawing ClearRect;
                Thickness Margin;
                // Each case shifts the current slide by Percent of the container size. For Right,
                // with Left 100, width 800 and Percent 50, the margin becomes 500 on the left and
                // -300 on the right. The element keeps its width and moves 400 pixels right, and
                // ClearRect is Rect(400, 0, 400, H), the part the slide still covers.
                switch (Direction)
                {
                    case Directions.Up:
                        // Up raises the top margin and lowers the bottom one by the same amount;
                        // the area still covered is the top strip, of height H minus the offset.
                        Margin = new System.Windows.Thickness(ContainerRect.Left, ContainerRect.Top - Percent * ContainerSize.Height / 100, ContainerRect.Left, ContainerRect.Top + Percent * ContainerSize.Height / 100);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, ContainerSize.Width, ContainerSize.Height - Percent * ContainerSize.Height / 100)));
                        break;
                    case Directions.RightUp:
                        // Diagonal cases combine the horizontal and vertical offsets, so the
                        // covered area shrinks toward the corner the slide moves to.
                        Margin = new System.Windows.Thickness(ContainerRect.Left + Percent * ContainerSize.Width / 100, ContainerRect.Top - Percent * ContainerSize.Height / 100, ContainerRect.Left - Percent * ContainerSize.Width / 100, ContainerRect.Top + Percent * ContainerSize.Height / 100);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(Percent * ContainerSize.Width / 100, 0, ContainerSize.Width - Percent * ContainerSize.Width / 100, ContainerSize.Height - Percent * ContainerSize.Height / 100)));
                        break;
                    case Directions.Right:
                    // Any direction not listed above falls here and behaves as Right.
                    default:
                        Margin = new System.Windows.Thickness(ContainerRect.Left + Percent * ContainerSize.Width / 100, ContainerRect.Top, ContainerRect.Left - Percent * ContainerSize.Width / 100, ContainerRect.Top);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(Percent * ContainerSize.Width / 100, 0, ContainerSize.Width - Percent * ContainerSize.Width / 100, ContainerSize.Height)));
                        break;
                    case Directions.RightDown:
                        Margin = new System.Windows.Thickness(ContainerRect.Left + Percent * ContainerSize.Width / 100, ContainerRect.Top + Percent * ContainerSize.Height / 100, ContainerRect.Left - Percent * ContainerSize.Width / 100, ContainerRect.Top - Percent * ContainerSize.Height / 100);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(Percent * ContainerSize.Width / 100, Percent * ContainerSize.Height / 100, ContainerSize.Width - Percent * ContainerSize.Width / 100, ContainerSize.Height - Percent * ContainerSize.Height / 100)));
                        break;
                    case Directions.Down:
                        Margin = new System.Windows.Thickness(ContainerRect.Left, ContainerRect.Top + Percent * ContainerSize.Height / 100, ContainerRect.Left, ContainerRect.Top - Percent * ContainerSize.Height / 100);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, Percent * ContainerSize.Height / 100, ContainerSize.Width, ContainerSize.Height - Percent * ContainerSize.Height / 100)));
                        break;
                    case Directions.LeftDown:
                        Margin = new System.Windows.Thickness(ContainerRect.Left - Percent * ContainerSize.Width / 100, ContainerRect.Top + Percent * ContainerSize.Height / 100, ContainerRect.Left + Percent * ContainerSize.Width / 100, ContainerRect.Top - Percent * ContainerSize.Height / 100);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, Percent * ContainerSize.Height / 100, ContainerSize.Width - Percent * ContainerSize.Width / 100, ContainerSize.Height - Percent * ContainerSize.Height / 100)));
                        break;
                    case Directions.Left:
                        Margin = new System.Windows.Thickness(ContainerRect.Left - Percent * ContainerSize.Width / 100, ContainerRect.Top, ContainerRect.Left + Percent * ContainerSize.Width / 100, ContainerRect.Top);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, ContainerSize.Width - Percent * ContainerSize.Width / 100, ContainerSize.Height)));
                        break;
                    case Directions.LeftUp:
                        Margin = new System.Windows.Thickness(ContainerRect.Left - Percent * ContainerSize.Width / 100, ContainerRect.Top - Percent * ContainerSize.Height / 100, ContainerRect.Left + Percent * ContainerSize.Width / 100, ContainerRect.Top + Percent * ContainerSize.Height / 100);
                        ClearRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, ContainerSize.Width - Percent * ContainerSize.Width / 100, ContainerSize.Height - Percent * ContainerSize.Height / 100)));
                        break;
                }
                // GeometryGroup fills with the EvenOdd rule by default, so where ClearRect
                // overlaps SolidRect the area is left unfilled. The mask is therefore opaque only
                // over the part the current slide has left. At 0 percent ClearRect equals
                // SolidRect and the next text is fully hidden; at 100 percent it has zero size and
                // the next text is fully shown.
                GeometryGroup Geometry = new GeometryGroup();
                Geometry.Children.Add(SolidRect.Geometry);
                Geometry.Children.Add(ClearRect.Geometry);

                // Only the group's geometry is used, so the brushes given to SolidRect and
                // ClearRect have no effect; black here just supplies full alpha for the mask.
                GeometryDrawing Drawing = new GeometryDrawing(Brushes.Black, null, Geometry);
                // ClearRect always lies inside SolidRect, so the drawing's bounds stay the full
                // container and the brush stretches the mask onto the text element the same way on
                // every frame.
                _OpacityMask = new DrawingBrush(Drawing);
                Viewer._NextTextElement.OpacityMask = _OpacityMask;
                Viewer._CurrentTextElement.Opacity = 1;
                // Only the current slide moves; the next text stays in place and is revealed by
                // the mask.
                Viewer._CurrentTextElement.Margin = Margin;
                // Without ChangeBackground neither background is touched, so the current
                // background stays where it is while the texts change over it.
                if (ChangeBackground)
                {
                    Viewer.NextBackgroundElement.Opacity = 1;
                    Viewer.CurrentBackgroundElement.Opacity = 1;
                    Viewer.CurrentBackgroundElement.Margin = Margin;
                }
            }
            catch (Exception exc)
            {
                // An error skips only this frame; the next call rebuilds everything from Percent.
                Program.WriteAppException(exc);
            }
        }


        public override void End()
        {
            try
            {
                // The effect ends with the next slide fully uncovered. The viewer puts the margins
                // back when the slide is taken.
                base.End();
            }
            catch (Exception exc)
            {
                Program.WriteAppException(exc);
            }
        }
    }
}
