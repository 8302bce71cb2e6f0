/*
 * Hides both text elements, and the backgrounds when ChangeBackground is set, until progress
 * reaches 100, then shows only the next ones in one step. Fade's cross-fade runs first and its
 * opacities are overwritten.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LiveMixApplication
{
	public class CutThroughBlack : Fade
	{
		public CutThroughBlack()
		{
		}

		public CutThroughBlack(int TransitionTime) : base(TransitionTime)
		{
		}

		public override Transition MakeCopy()
		{
			return new CutThroughBlack(TransitionTime);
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
				// Clamping sends any Percent above 100 to the show-next branch and any negative
				// one to the hidden branch.
				if (Percent < 0)
                {
                    Percent = 0;
                }
                if (Percent > 100)
                {
                    Percent = 100;
                }
                // Every value under 100, including 99.9, keeps both sides at opacity 0.
                if (Percent < 100)
				{
					Viewer._CurrentTextElement.Opacity = 0;
					Viewer._NextTextElement.Opacity = 0;
					if (ChangeBackground)
					{
						Viewer.CurrentBackgroundElement.Opacity = 0;
						Viewer.NextBackgroundElement.Opacity = 0;
					}
				}
				else
				{
					// show only Next
					Viewer._CurrentTextElement.Opacity = 0;
					Viewer._NextTextElement.Opacity = 1;
					if (ChangeBackground)
					{
						Viewer.CurrentBackgroundElement.Opacity = 0;
						Viewer.NextBackgroundElement.Opacity = 1;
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
