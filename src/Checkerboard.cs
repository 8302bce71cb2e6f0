/*
 * Runs a slide transition that reveals the next text and, when ChangeBackground is set, the next
 * background through a tiled checker pattern, while hiding the current slide in the matching
 * places. Begin sets all four layers fully opaque after the base setup, so what shows is decided
 * only by the opacity masks. SetProgress rebuilds those masks from scratch on every call, as
 * complementary 200 by 200 tile patterns for the incoming and outgoing layers. GetDrawingBrush
 * tiles each pattern six times across and six times down the viewer's client area.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows;
using System.Windows.Controls;
namespace LiveMixApplication
{
    public class Checkerboard : Transition
    {
        /// <summary>
        /// FGTileOn and FGTileOff hold the masks last built for the text elements, BGTileOn and
        /// BGTileOff those for the background elements. Each SetProgress call replaces them, and
        /// the BG pair is set only when ChangeBackground is true.
        /// </summary>
        protected System.Windows.Media.DrawingBrush FGTileOn;
        protected System.Windows.Media.DrawingBrush FGTileOff;
        protected System.Windows.Media.DrawingBrush BGTileOn;
        protected System.Windows.Media.DrawingBrush BGTileOff;
        public Checkerboard() { }
        public Checkerboard(int TransitionTime, Directions Direction)
        {
            this.Direction = Direction;
            this.TransitionTime = TransitionTime;
        }
        
        /// <summary>
        /// The copy carries only TransitionTime and Direction; the tile brushes are rebuilt by
        /// SetProgress, so they are not copied.
        /// </summary>
        public override Transition MakeCopy()
        {
            return new Checkerboard(TransitionTime, Direction);
        }
        /// <summary>
        /// Vertical selects the column-wise pattern in SetProgress; every other value, Horizontal
        /// included, takes the default row-wise branch.
        /// </summary>
        public override Directions[] AvailableDirections
        {
            get
            {
                    return new Directions[] { Directions.Horizontal, Directions.Vertical };
            }
        }
        public override void Begin()
        {
            try
            {
                // Opacity is forced to 1 on both slides so that visibility comes only from the
                // OpacityMask brushes; any exception is logged through Program.WriteAppException
                // instead of being thrown.
                base.Begin();
                if (ChangeBackground)
                {
                    Viewer.NextBackgroundElement.Opacity = 1;
                    Viewer.CurrentBackgroundElement.Opacity = 1;
                }
                Viewer._NextTextElement.Opacity = 1;
                Viewer._CurrentTextElement.Opacity = 1;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }
        /// <summary>
        /// Sets the transition percentage
        /// </summary>
        /// <param name="Percent">Percentage completion for the transition (0-100)</param>
        public override void SetProgress(double Percent)
        {
            try
            {
                base.SetProgress(Percent);

                // The full 200 by 200 rect is the filled base of the mask and fixes the group's
                // bounds, which the Viewbox of 0 to 1 maps onto one tile. A GeometryGroup fills
                // EvenOdd, so each rect added after it punches a hole, and the holes must not
                // overlap each other or the overlap would fill again.
                var UpperLeftRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new System.Windows.Rect(0, 0, 100 * 2, 100 * 2)));
                GeometryDrawing FGDrawingOn, BGDrawingOn, BGDrawingOn2;
                // The tile is four 100 by 100 squares. In the Vertical case the left column opens
                // top down over the whole 0 to 100 range, the lower right square opens during the
                // first half and the upper right during the second. At Percent 25, rows 0 to 50 on
                // the left and 100 to 150 on the right show; at 50 the upper left and lower right
                // squares are full, a checkerboard.
                switch (Direction)
                {
                    case Directions.Vertical:
                        // A Percent above 100 makes a height negative and Rect throws; the catch
                        // logs it and the masks from the previous call stay in place.
                        FGDrawingOn = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(0, Percent * 2, 100, (100 * 2) - (Percent * 2))));
                        BGDrawingOn = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(100, Math.Max(0, (Percent * 2) - 100), 100, 100 - Math.Max(0, (Percent * 2) - 100))));
                        BGDrawingOn2 = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(100, 100 + Math.Min(100, Percent * 2), 100, 100 - Math.Min(100, Percent * 2))));
                        break;
                    // Horizontal mirrors the Vertical layout by rows: the top row opens left to
                    // right over 200 units, the bottom right square in the first half and the
                    // bottom left in the second.
                    default:
                        FGDrawingOn = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(Percent * 2, 0, (100 * 2) - (Percent * 2), 100)));
                        BGDrawingOn = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(Math.Max(0, (Percent * 2) - 100), 100, 100 - Math.Max(0, (Percent * 2) - 100), 100)));
                        BGDrawingOn2 = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(100 + Math.Min(100, Percent * 2), 100, 100 - Math.Min(100, Percent * 2), 100)));
                        break;
                }
                GeometryGroup groupOn = new GeometryGroup();
                groupOn.Children.Add(UpperLeftRect.Geometry);
                groupOn.Children.Add(FGDrawingOn.Geometry);
                groupOn.Children.Add(BGDrawingOn.Geometry);
                groupOn.Children.Add(BGDrawingOn2.Geometry);
                GeometryDrawing maskOn = new GeometryDrawing(Brushes.Black, null, groupOn);
                // The same maskOn drives both incoming layers so text and background open in step;
                // 1/6 makes each tile a sixth of the client width and height.
                FGTileOn = GetDrawingBrush(Viewer._NextTextElement, maskOn, new Point(0, 0), new Point(1, 1), new Point(1 / 6.0, 1 / 6.0));
                Viewer._NextTextElement.OpacityMask = FGTileOn;
                if (ChangeBackground)
                {
                    BGTileOn = GetDrawingBrush(Viewer.NextBackgroundElement, maskOn, new Point(0, 0), new Point(1, 1), new Point(1 / 6.0, 1 / 6.0));
                    Viewer.NextBackgroundElement.OpacityMask = BGTileOn;
                }
                // The outgoing mask uses the same base, but its holes are exactly the areas the
                // incoming mask shows. At Percent 0 they have zero size and the current slide is
                // fully visible; at Percent 25 in the Vertical case they cover rows 0 to 50 on the
                // left and 100 to 150 on the right.
                var UpperLeftRect2 = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new System.Windows.Rect(0, 0, 100 * 2, 100 * 2)));
                GeometryDrawing FGDrawingOff, BGDrawingOff, BGDrawingOff2;
                switch (Direction)
                {
                    case Directions.Vertical:
                        FGDrawingOff = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(0, 0, 100, Percent * 2)));
                        BGDrawingOff = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(100, 0, 100, Math.Max(0, (Percent * 2) - 100))));
                        BGDrawingOff2 = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(100, 100, 100, Math.Min(100, Percent * 2))));
                        break;
                    default:
                        FGDrawingOff = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(0, 0, Percent * 2, 100)));
                        BGDrawingOff = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(0, 100, Math.Max(0, (Percent * 2) - 100), 100)));
                        BGDrawingOff2 = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(new System.Windows.Rect(100, 100, Math.Min(100, Percent * 2), 100)));
                        break;
                }


                GeometryGroup groupOff = new GeometryGroup();
                groupOff.Children.Add(UpperLeftRect2.Geometry);
                groupOff.Children.Add(FGDrawingOff.Geometry);
                groupOff.Children.Add(BGDrawingOff.Geometry);
                groupOff.Children.Add(BGDrawingOff2.Geometry);
                GeometryDrawing maskOff = new GeometryDrawing(Brushes.Black, null, groupOff);
                FGTileOff = GetDrawingBrush(Viewer._CurrentTextElement, maskOff, new Point(0, 0), new Point(1, 1), new Point(1 / 6.0, 1 / 6.0));
                Viewer._CurrentTextElement.OpacityMask = FGTileOff;
                if (ChangeBackground)
                {
                    BGTileOff = GetDrawingBrush(Viewer.CurrentBackgroundElement, maskOff, new Point(0, 0), new Point(1, 1), new Point(1 / 6.0, 1 / 6.0));
                    Viewer.CurrentBackgroundElement.OpacityMask = BGTileOff;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }
        /// <summary>
        /// Turns a mask drawing into a tiled brush. The Viewbox takes the part of the drawing
        /// between the two relative points, where 0,0 to 1,1 is the whole drawing. The Viewport
        /// starts at the absolute point GetGradientPoint gives for relStartPoint. As side effects,
        /// ctrl's Opacity is set to 1, and on an exception the method logs it and returns null.
        /// </summary>
        public DrawingBrush GetDrawingBrush(FrameworkElement ctrl, GeometryDrawing drawing, Point relStartPoint, Point relEndPoint, Point relViewPortEndPoint)
        {
            try
            {
                System.Windows.Rect gradrect = new System.Windows.Rect(GetGradientPoint(ctrl, relStartPoint), GetGradientPoint(ctrl, relEndPoint));
                System.Windows.Rect viewRect = new System.Windows.Rect(relStartPoint, relEndPoint);

                DrawingBrush BitmapBrush = new DrawingBrush(drawing)
                {
                    ViewboxUnits = BrushMappingMode.RelativeToBoundingBox,
                    Viewbox = viewRect,
                    ViewportUnits = BrushMappingMode.Absolute
                    
                };
                // Only the origin of gradrect is used; the tile size comes from
                // MainWindow.Viewer.ClientSize rather than from ctrl, so with 1/6 a client of 1200
                // by 600 gives tiles of 200 by 100.
                BitmapBrush.Viewport = new System.Windows.Rect(gradrect.X, gradrect.Y, MainWindow.Viewer.ClientSize.Width * relViewPortEndPoint.X, MainWindow.Viewer.ClientSize.Height * relViewPortEndPoint.Y);
                BitmapBrush.TileMode = TileMode.Tile;
                ctrl.Opacity = 1;
                return BitmapBrush; 
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            return null;
        }
    }
}
