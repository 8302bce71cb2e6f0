/*
 * Fades the current elements out over the first half of progress and the next ones in over the
 * second half, so at 50 both are at opacity 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LiveMixApplication
{
	public class FadeThroughBlack: Fade
	{
		public FadeThroughBlack()
		{
		}

		public FadeThroughBlack(int TransitionTime) : base(TransitionTime)
		{
		}

		public override Transition MakeCopy()
		{
			return new FadeThroughBlack(TransitionTime);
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
				// Percent is not clamped here; Fade's clamp changes only its own copy.
				if (Percent < 50)
				{
					// Example: Percent 25 gives current 1 - 25/50 = 0.5.
					Viewer._CurrentTextElement.Opacity = 1 - Percent/50;
					Viewer._NextTextElement.Opacity = 0;
					if (ChangeBackground)
					{
						if (Viewer.CurrentBackgroundElement!=null)
						    Viewer.CurrentBackgroundElement.Opacity = 1 - Percent/50;
						if (Viewer.NextBackgroundElement!=null)
						    Viewer.NextBackgroundElement.Opacity = 0;
					}
				}
				else
				{
					Viewer._CurrentTextElement.Opacity = 0;
					// Example: Percent 75 gives next (75 - 50)/50 = 0.5, reaching 1 at 100.
					Viewer._NextTextElement.Opacity = (Percent - 50)/50;
					if (ChangeBackground)
					{
						if (Viewer.CurrentBackgroundElement!=null)
						    Viewer.CurrentBackgroundElement.Opacity = 0;
						if (Viewer.NextBackgroundElement!=null)
						    Viewer.NextBackgroundElement.Opacity = (Percent - 50)/50;
					}
				}
			}
            catch (Exception error)
            {
                Program.WriteAppException(error);
            }
		}
	}
}
