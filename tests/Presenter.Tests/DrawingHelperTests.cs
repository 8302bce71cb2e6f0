/*
 * Checks the Rect and System.Drawing.Rectangle extension methods that scale a picture's rectangle
 * into a container while keeping its aspect ratio. Fit shrinks the picture to lie fully inside the
 * container and centres it; fill grows it to cover the container and centres the overflow.
 */
using System.Windows;
using LiveMixApplication;
using Xunit;

namespace Presenter.Tests
{
    public class DrawingHelperTests
    {
        [Fact]
        public void FitLetterboxesAndFillCropsInsideTheContainer()
        {
            var container = new Rect(0, 0, 200, 100);

            // For 400x100 into 200x100, fit scales by the smaller ratio 0.5 to 200x50 and centres
            // it at y=(100-50)/2=25. Fill scales by the larger ratio 1, leaving 400x100 at
            // x=(200-400)/2=-100.
            Assert.Equal(new Rect(0, 25, 200, 50), container.ScaleRectToFitContainer(new Rect(0, 0, 400, 100)));
            Assert.Equal(new Rect(-100, 0, 400, 100), container.ScaleRectToFillContainer(new Rect(0, 0, 400, 100)));
            // A tall picture: fit adds bars at the sides, fill crops top and bottom.
            Assert.Equal(new Rect(75, 0, 50, 100), container.ScaleRectToFitContainer(new Rect(0, 0, 100, 200)));
            // The 100x200 picture is scaled by 2 for fill, giving 200x400 centred at
            // y=(100-400)/2=-150.
            Assert.Equal(new Rect(0, -150, 200, 400), container.ScaleRectToFillContainer(new Rect(0, 0, 100, 200)));
        }

        [Fact]
        public void RectangleOverloadsTruncateTheScaledRect()
        {
            var container = new System.Drawing.Rectangle(0, 0, 100, 100);

            // 300x200 into 100x100 scales by 1/3 to 100x66.67 at y=16.67, and both values are cut
            // down to whole numbers rather than rounded, giving 66 and 16.
            Assert.Equal(new System.Drawing.Rectangle(0, 16, 100, 66), container.ScaleRectToFitContainer(new System.Drawing.Rectangle(0, 0, 300, 200)));
        }
    }
}
