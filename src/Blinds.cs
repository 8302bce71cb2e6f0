/*
 * Reveals the next text element, and the next background when ChangeBackground is set, through
 * strips that all wipe open together. Begin chooses an axis from Direction and sets, as opacity
 * masks, DrawingBrushes that tile a two-stop gradient at one-eighth of the viewer's client size.
 * SetProgress then moves the gradient stops, so Begin must run first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LiveMixApplication
{
	public class Blinds : Transition
	{
		/// <summary>
		/// Filled by GetDrawingBrush through its ref parameter; moving their stops redraws every
		/// tile of the matching DrawingBrush.
		/// </summary>
		protected LinearGradientBrush FGWipeOn;
		protected LinearGradientBrush FGWipeOff;
		protected LinearGradientBrush BGWipeOn;
		protected LinearGradientBrush BGWipeOff;
		/// <summary>
		/// On masks go on the next elements, Off masks on the current ones.
		/// </summary>
		protected DrawingBrush FGBlindsOn;
		protected DrawingBrush FGBlindsOff;
		protected DrawingBrush BGBlindsOn;
		protected DrawingBrush BGBlindsOff;

		public Blinds()
		{
		}

		public Blinds(int TransitionTime, Directions Direction)
		{
			this.Direction = Direction;
			this.TransitionTime = TransitionTime;
		}

		public override Transition MakeCopy()
		{
			return new Blinds(TransitionTime, Direction);
		}

		public override Directions[] AvailableDirections
		{
			get
			{
				return new[] {
								Directions.Up,
								Directions.Right,
								Directions.Down,
								Directions.Left
						};
			}
		}

		public override void Begin()
		{
			if (Program.Defcon1Enabled)
            {
                return;
            }
			try
			{
				base.Begin();

				// create brushes 
				Point startPoint;
				Point endPoint;
				Point viewPortEndPoint;
				// Points are given in 0..1 form; viewPortEndPoint sizes one tile as a fraction of
				// the client size, so (1, 0.125) gives full-width horizontal strips and (0.125, 1)
				// full-height vertical ones.
				switch (Direction)
				{
					case Directions.Up:
						startPoint = new Point(0, 1);
						endPoint = new Point(0, 0);
						viewPortEndPoint = new Point(1, 0.125);
						break;
					case Directions.RightUp:
					case Directions.RightDown:
					case Directions.LeftDown:
					// Right, the diagonals and any other value get a left-to-right wipe in
					// vertical strips.
					default:
						startPoint = new Point(0, 0);
						endPoint = new Point(1, 0);
						viewPortEndPoint = new Point(0.125, 1);
						break;
					case Directions.Down:
						startPoint = new Point(0, 0);
						endPoint = new Point(0, 1);
						viewPortEndPoint = new Point(1, 0.125);
						break;
					case Directions.Left:
						startPoint = new Point(1, 0);
						endPoint = new Point(0, 0);
						viewPortEndPoint = new Point(0.125, 1);
						break;
				}
				FGBlindsOn = GetDrawingBrush(Viewer._NextTextElement, ref FGWipeOn, startPoint,
											   endPoint,
											   Colors.Black, Colors.Transparent, viewPortEndPoint);
				FGBlindsOff = GetDrawingBrush(Viewer._CurrentTextElement, ref FGWipeOff,
												startPoint, endPoint,
												Colors.Transparent, Colors.Black, viewPortEndPoint);
				if (ChangeBackground)
				{
					BGBlindsOn = GetDrawingBrush(Viewer.NextBackgroundElement, ref BGWipeOn, startPoint,
												   endPoint,
												   Colors.Black, Colors.Transparent, viewPortEndPoint);
					BGBlindsOff = GetDrawingBrush(Viewer.CurrentBackgroundElement, ref BGWipeOff, startPoint,
													endPoint,
													Colors.Transparent, Colors.Black, viewPortEndPoint);
				}
				// Stops begin at offset 0, so the next element starts fully masked out and the
				// current one fully shown.
				Viewer._NextTextElement.OpacityMask = FGBlindsOn;
				Viewer._CurrentTextElement.OpacityMask = FGBlindsOff;
				if (ChangeBackground)
				{
					Viewer.NextBackgroundElement.OpacityMask = BGBlindsOn;
					Viewer.CurrentBackgroundElement.OpacityMask = BGBlindsOff;
				}
			}
            catch (Exception error)
            {
                Program.WriteAppException(error);
            }
		}
		/// <summary>
		/// Both stops of a brush share offset Percent/100, making a hard edge: at 40, the first 40%
		/// of each tile from its start point shows the next element.
		/// </summary>
		public override void SetProgress(double Percent)
		{
			if (Program.Defcon1Enabled)
            {
                return;
            }
			try
			{
				base.SetProgress(Percent);
				FGWipeOn.GradientStops[0].Offset = Percent/100;
				FGWipeOn.GradientStops[1].Offset = Percent/100;
				FGWipeOff.GradientStops[0].Offset = Percent/100;
				FGWipeOff.GradientStops[1].Offset = Percent/100;
				if (ChangeBackground)
				{
					BGWipeOn.GradientStops[0].Offset = Percent/100;
					BGWipeOn.GradientStops[1].Offset = Percent/100;
					BGWipeOff.GradientStops[0].Offset = Percent/100;
					BGWipeOff.GradientStops[1].Offset = Percent/100;
				}
			}
            catch (Exception error)
            {
                Program.WriteAppException(error);
            }
		}

		/// <summary>
		/// Builds the gradient into the ref field, wraps it in a DrawingBrush over the rectangle
		/// between GetGradientPoint of (0, 0) and (1, 1), and tiles it; returns null if any step
		/// throws.
		/// </summary>
		public DrawingBrush GetDrawingBrush(FrameworkElement ctrl, ref LinearGradientBrush gradientBrush,
											  Point relStartPoint, Point relEndPoint,
											  Color startColor, Color endColor,
											  Point relViewPortEndPoint)
		{
			try
			{
				gradientBrush = new LinearGradientBrush();
				gradientBrush.MappingMode = BrushMappingMode.Absolute;
				gradientBrush.StartPoint = GetGradientPoint(ctrl, relStartPoint);
				gradientBrush.EndPoint = GetGradientPoint(ctrl, relEndPoint);
				gradientBrush.GradientStops.Add(new GradientStop(startColor, 0));
				gradientBrush.GradientStops.Add(new GradientStop(endColor, 0));
				Rect viewBox = new Rect(GetGradientPoint(ctrl, new Point(0, 0)),
										  GetGradientPoint(ctrl, new Point(1, 1)));
				var drawingBrush = new DrawingBrush(new GeometryDrawing(gradientBrush, null,
																  new
																	  RectangleGeometry(
																	  viewBox)))
				{
					ViewboxUnits =
						BrushMappingMode.Absolute,
					Viewbox = viewBox,
					ViewportUnits =
						BrushMappingMode.Absolute
				};
				// Example: a client 800 wide with relViewPortEndPoint (0.125, 1) gives tiles 100
				// wide, eight across.
				drawingBrush.Viewport = new Rect(viewBox.X, viewBox.Y, MainWindow.Viewer.ClientSize.Width*relViewPortEndPoint.X, MainWindow.Viewer.ClientSize.Height*relViewPortEndPoint.Y);
				drawingBrush.TileMode = TileMode.Tile;
				// Opacity is set to 1 so the mask alone decides what shows.
				ctrl.Opacity = 1;
				return drawingBrush;
			}
            catch (Exception error)
            {
                Program.WriteAppException(error);
            }
		    return null;
		}
	}
}
