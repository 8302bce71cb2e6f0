/*
 * A Fade whose transition time is always 0: the setter stores 0 and the getter returns 0.
 */
using System.Windows;
using System.Windows.Controls;

namespace LiveMixApplication
{
	public class Cut : Fade
	{
		public Cut() : base(0)
		{
		}

		public override Transition MakeCopy()
		{
			return new Cut();
		}
		public override int TransitionTime
		{
			set
			{
				base.TransitionTime = 0;
			}
			get
			{
				return 0;
			}
		}
	}
}
