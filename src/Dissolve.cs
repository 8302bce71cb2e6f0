/*
 * Runs a slide transition that uncovers the next text and, when ChangeBackground is set, the next
 * background square by square in random order, hiding the current slide in the same squares. Begin
 * shuffles a 15 by 15 grid of 10-unit squares by keying each with a random double in a sorted
 * dictionary. SetProgress walks that order on every call and rebuilds complementary incoming and
 * outgoing masks from scratch. GetDrawingBrush tiles each 150 by 150 mask five times across and
 * four times down the viewer's client area, so the same random pattern repeats in every tile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows;
using System.Windows.Controls;

namespace LiveMixApplication
{
    public class Dissolve : Transition
    {
        protected DrawingBrush FGTileOn;
        protected DrawingBrush FGTileOff;
        protected DrawingBrush BGTileOn;
        protected DrawingBrush BGTileOff;
        /// <summary>
        /// Grid squares keyed by a random number, so the sorted keys give the reveal order. Begin
        /// fills it; the constructors leave it empty, and with it empty SetProgress adds no holes,
        /// so both slides stay fully opaque.
        /// </summary>
        SortedDictionary<double, System.Windows.Rect> rects;
        public Dissolve() 
        {
            rects = new SortedDictionary<double, System.Windows.Rect>();
        }
        public Dissolve(int TransitionTime) 
        {
            rects = new SortedDictionary<double, System.Windows.Rect>();
            this.TransitionTime = TransitionTime;
        }
        public override Transition MakeCopy()
        {
            // The copy takes only TransitionTime; Begin draws a fresh order of squares.
            return new Dissolve( TransitionTime);
        }
        public override Directions[] AvailableDirections
        {
            get
            {
                // An empty array, because the random pattern has no direction and Direction is not
                // read anywhere in this class.
                return new Directions[] {  };
            }
        }
        public override void Begin()
        {
            try
            {
                base.Begin();
                // A new order is drawn on each Begin, seeded from Environment.TickCount.
                rects = new SortedDictionary<double, System.Windows.Rect>();
                Random random = new Random(Environment.TickCount);
                // x and y run 0, 10, ... 140, since 150 fails the test, giving 225 squares that
                // exactly tile the 150 by 150 mask.
                for (int x = 0; x < 100*1.5; x += 10)
                {
                    for (int y = 0; y < 100*1.5; y += 10)
                    {
                        // Two equal random keys would make Add throw; Begin's catch logs it, and
                        // rects then keeps only the squares added so far.
                        rects.Add(random.NextDouble(), new System.Windows.Rect(x, y, 10, 10));
                    }
                }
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

                // The full 150 by 150 rect is the filled base of each mask and fixes its bounds;
                // the squares added after it become holes.
                var UpperLeftRect = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new System.Windows.Rect(0, 0, 100 * 1.5, 100 * 1.5)));
                GeometryGroup groupOn=new GeometryGroup();
                groupOn.Children.Add(UpperLeftRect.Geometry);
                GeometryDrawing UpperLeftRect2 = new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new System.Windows.Rect (0,0, 100 * 1.5, 100 * 1.5)));
                GeometryGroup groupOff = new GeometryGroup();
                groupOff.Children.Add(UpperLeftRect2.Geometry);
                int index = 0;
                foreach (System.Windows.Rect rect in rects.Values)
                {
                    GeometryDrawing newDrawing = new GeometryDrawing(Brushes.Black, null, new RectangleGeometry(rect));
                    // A GeometryGroup fills EvenOdd, so each square is cut out of its group's
                    // full-tile rect. Squares ranked at or above the Percent cut are cut out of the
                    // incoming mask, the rest out of the outgoing one, so at Percent 0 nothing of
                    // the next slide shows. At Percent 40 the cut is 90: indexes 0 to 89 show it.
                    if (index >= Percent * rects.Count / 100)
                    {
                        groupOn.Children.Add(newDrawing.Geometry);
                    }
                    else
                    {
                        groupOff.Children.Add(newDrawing.Geometry);
                    }
                    index++;
                }



                GeometryDrawing maskOn = new GeometryDrawing(Brushes.Black, null,groupOn);
                // 1/5 and 1/4 make each tile a fifth of the client width and a quarter of its
                // height. With a client of 1000 by 800, each 150-unit tile is drawn 200 by 200 and
                // each square about 13.3 by 13.3.
                FGTileOn = GetDrawingBrush(Viewer._NextTextElement, maskOn, new Point(0, 0), new Point(1, 1), new Point(1 / 5.0, 1 / 4.0));
                Viewer._NextTextElement.OpacityMask = FGTileOn;
                if (ChangeBackground)
                {
                    BGTileOn = GetDrawingBrush(Viewer.NextBackgroundElement, maskOn, new Point(0, 0), new Point(1, 1), new Point(1 / 5.0, 1 / 4.0));
                    Viewer.NextBackgroundElement.OpacityMask = BGTileOn;
                }
                
                
                
                
                // The outgoing mask gets the squares below the cut, which are exactly those the
                // incoming mask shows, so each square shows one slide at a time. At Percent 100
                // every square is a hole here and none in maskOn.
                GeometryDrawing maskOff = new GeometryDrawing(Brushes.Black, null, groupOff);
                FGTileOff = GetDrawingBrush(Viewer._CurrentTextElement, maskOff, new Point(0, 0), new Point(1, 1), new Point(1 / 5.0, 1 / 4.0));
                Viewer._CurrentTextElement.OpacityMask = FGTileOff;
                if (ChangeBackground)
                {
                    BGTileOff = GetDrawingBrush(Viewer.CurrentBackgroundElement, maskOff , new Point(0, 0), new Point(1, 1), new Point(1 / 5.0, 1 / 4.0));
                    Viewer.CurrentBackgroundElement.OpacityMask = BGTileOff;
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }
        /// <summary>
        /// Builds the tiled brush the same way Checkerboard.GetDrawingBrush does. The Viewbox
        /// covers the whole drawing, and the Viewport's origin comes from GetGradientPoint with its
        /// size set to the viewer's client size times relViewPortEndPoint. It also sets ctrl's
        /// Opacity to 1, and after logging an exception it returns null.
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
