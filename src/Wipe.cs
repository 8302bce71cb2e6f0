/*
 * Moves a hard colour boundary across gradient brushes for the current and next text elements, and
 * for the backgrounds when ChangeBackground is set. Begin picks start and end points from one of
 * eight directions, gets a brush per element from GetGradientBrush and adds two stops at offset 0.
 * SetProgress then moves both stops of every brush to Percent/100. SetProgress reads the fields
 * Begin fills, so Begin must run first and ChangeBackground must not change in between.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LiveMixApplication
{
	public class Wipe : Transition
	{
		/// <summary>
		/// On brushes belong to the next elements (first stop Black), Off brushes to the current
		/// ones (first stop Transparent).
		/// </summary>
		protected LinearGradientBrush BGWipeOn;
		protected LinearGradientBrush BGWipeOff;
		protected LinearGradientBrush FGWipeOn;
		protected LinearGradientBrush FGWipeOff;

		public Wipe()
		{
		}

		public Wipe(int TransitionTime, Directions Direction)
		{
			this.Direction = Direction;
			this.TransitionTime = TransitionTime;
		}

		public override Transition MakeCopy()
		{
			return new Wipe(TransitionTime, Direction);
		}

		public override Directions[] AvailableDirections
		{
			get
			{
				return new[] {
								Directions.Up,
								Directions.RightUp,
								Directions.Right,
								Directions.RightDown,
								Directions.Down,
								Directions.LeftDown,
								Directions.Left,
								Directions.LeftUp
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
				// Points are in 0..1 form with y growing downward, so Up runs from (0, 1) at the
				// bottom to (0, 0) at the top, and the diagonals run corner to corner.
				switch (Direction)
				{
					case Directions.Up:
						startPoint = new Point(0, 1);
						endPoint = new Point(0, 0);
						break;
					case Directions.RightUp:
						startPoint = new Point(0, 1);
						endPoint = new Point(1, 0);
						break;
					case Directions.Right:
						startPoint = new Point(0, 0);
						endPoint = new Point(1, 0);
						break;
					case Directions.RightDown:
						startPoint = new Point(0, 0);
						endPoint = new Point(1, 1);
						break;
					case Directions.Down:
						startPoint = new Point(0, 0);
						endPoint = new Point(0, 1);
						break;
					case Directions.LeftDown:
						startPoint = new Point(1, 0);
						endPoint = new Point(0, 1);
						break;
					case Directions.Left:
						startPoint = new Point(1, 0);
						endPoint = new Point(0, 0);
						break;
					case Directions.LeftUp:
						startPoint = new Point(1, 1);
						endPoint = new Point(0, 0);
						break;
					// Values outside the eight listed fall back to a left-to-right wipe, matching
					// Right.
					default:
						startPoint = new Point(0, 0);
						endPoint = new Point(1, 0);
						break;
				}
				if (ChangeBackground)
				{
					BGWipeOn = GetGradientBrush(Viewer.NextBackgroundElement, startPoint, endPoint);
					// Both stops sit at offset 0, so past the start point only the second colour
					// shows: Transparent here and Black on the Off brush.
					BGWipeOn.GradientStops.Add(new GradientStop(Colors.Black, 0));
					BGWipeOn.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
					BGWipeOff = GetGradientBrush(Viewer.CurrentBackgroundElement, startPoint, endPoint);
					BGWipeOff.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
					BGWipeOff.GradientStops.Add(new GradientStop(Colors.Black, 0));
				}
				FGWipeOn = GetGradientBrush(Viewer._NextTextElement, startPoint, endPoint);
				FGWipeOn.GradientStops.Add(new GradientStop(Colors.Black, 0));
				FGWipeOn.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
				FGWipeOff = GetGradientBrush(Viewer._CurrentTextElement, startPoint, endPoint);
				FGWipeOff.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
				FGWipeOff.GradientStops.Add(new GradientStop(Colors.Black, 0));
			}
            catch (Exception error)
            {
                Program.WriteAppException(error);
            }
		}

		public override void SetProgress(double Percent)
		{
			if (Program.Defcon1Enabled)
            {
                return;
            }
			try
			{
				base.SetProgress(Percent);
				if (ChangeBackground)
				{
					// Example: Percent 60 puts both stops at 0.6, so the first 60% of the axis
					// takes the first stop's colour and the rest the second.
					BGWipeOn.GradientStops[0].Offset = Percent/100;
					BGWipeOn.GradientStops[1].Offset = Percent/100;
					BGWipeOff.GradientStops[0].Offset = Percent/100;
					BGWipeOff.GradientStops[1].Offset = Percent/100;
				}
				FGWipeOn.GradientStops[0].Offset = Percent/100;
				FGWipeOn.GradientStops[1].Offset = Percent/100;
				FGWipeOff.GradientStops[0].Offset = Percent/100;
				FGWipeOff.GradientStops[1].Offset = Percent/100;
			}
            catch (Exception error)
            {
                Program.WriteAppException(error);
            }
		}
	}
}
