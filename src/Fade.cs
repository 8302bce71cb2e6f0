/*
 * Cross-fades from the current to the next text element, and the backgrounds when ChangeBackground
 * is set, by setting opacities straight from the progress percentage. It offers no directions.
 * CutThroughBlack and FadeThroughBlack call its SetProgress first and then overwrite the
 * opacities.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LiveMixApplication
{
	public class Fade : Transition
	{
		public Fade()
		{
		}

		public Fade(int TransitionTime)
		{
			this.TransitionTime = TransitionTime;
		}

		public override Transition MakeCopy()
		{
			return new Fade(TransitionTime);
		}

		public override Directions[] AvailableDirections
		{
			get { return new Directions[0]; }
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
				// Clamped to 0..100 so opacities stay within 0..1; this changes only the local
				// parameter, not the value a derived caller holds.
				if (Percent < 0)
                {
                    Percent = 0;
                }
                if (Percent > 100)
                {
                    Percent = 100;
                }
                // Example: Percent 25 gives current 0.75 and next 0.25.
                Viewer._CurrentTextElement.Opacity = 1 - Percent/100;
				Viewer._NextTextElement.Opacity = Percent/100;
				if (ChangeBackground)
				{
					if (Viewer.CurrentBackgroundElement != null)
                    {
                        Viewer.CurrentBackgroundElement.Opacity = 1 - Percent/100;
                    }
                    if (Viewer.NextBackgroundElement != null)
                    {
                        Viewer.NextBackgroundElement.Opacity = Percent/100;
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
