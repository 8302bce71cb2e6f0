/*
 * Extension methods that scale one rectangle into another while keeping its aspect ratio, for both
 * WPF Rect and GDI Rectangle.
 */
using System.Windows;
using System.Drawing;

namespace LiveMixApplication
{
	public static class DrawingHelper
	{

		/// <summary>
		/// Divides by the larger ratio so the whole rect fits, then centres it on the slack axis;
		/// offsets ignore Container.X and Y. Example: container 200x100, rect 400x100 gives ratios
		/// 2 and 1, so the result is 200x50 at Y 25.
		/// </summary>
		public static Rect ScaleRectToFitContainer(this Rect Container, Rect rect)
		{
			Rect result = default(Rect);
			double widthRatio = rect.Width / Container.Width;
			double heightRatio = rect.Height / Container.Height;
			if (widthRatio > heightRatio)
			{
				result.Height = rect.Height / widthRatio;
				result.Width = rect.Width / widthRatio;
				result.Y = (Container.Height - result.Height) / 2.0;
			}
			else
			{
				result.Height = rect.Height / heightRatio;
				result.Width = rect.Width / heightRatio;
				result.X = (Container.Width - result.Width) / 2.0;
			}
			return result;
		}

		/// <summary>
		/// Divides by the smaller ratio so the container is covered and the overflow goes negative.
		/// The same 200x100 and 400x100 inputs give 400x100 at X -100.
		/// </summary>
		public static Rect ScaleRectToFillContainer(this Rect Container, Rect rect)
		{
			Rect result = default(Rect);
			double widthRatio = rect.Width / Container.Width;
			double heightRatio = rect.Height / Container.Height;
			if (widthRatio < heightRatio)
			{
				result.Height = rect.Height / widthRatio;
				result.Width = rect.Width / widthRatio;
				result.Y = (Container.Height - result.Height) / 2.0;
			}
			else
			{
				result.Height = rect.Height / heightRatio;
				result.Width = rect.Width / heightRatio;
				result.X = (Container.Width - result.Width) / 2.0;
			}
			return result;
		}

		public static Rect ToRect(this System.Drawing.Rectangle rect)
		{
			return new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
		}

		public static System.Drawing.Rectangle ToRectangle(this Rect rect)
		{
			// The int casts truncate toward zero, so 12.7 becomes 12.
			return new System.Drawing.Rectangle((int)rect.Left, (int)rect.Top, (int)rect.Width, (int)rect.Height);
		}

		public static System.Drawing.Rectangle ScaleRectToFitContainer(this System.Drawing.Rectangle Container, System.Drawing.Rectangle rect)
		{
			return Container.ToRect().ScaleRectToFitContainer(rect.ToRect()).ToRectangle();
		}

		public static System.Drawing.Rectangle ScaleRectToFillContainer(this System.Drawing.Rectangle Container, System.Drawing.Rectangle rect)
		{
			return Container.ToRect().ScaleRectToFillContainer(rect.ToRect()).ToRectangle();
		}
	}
}
