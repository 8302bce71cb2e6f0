/*
 * Drives RenderSlide's mouse handlers directly to check how it drags child controls. A left press
 * inside a child starts a move, and a press near its bottom-right corner starts a resize. Each
 * move applies the offset since the press, and a release ends the drag.
 */
using System.Drawing;
using System.Windows.Forms;
using LiveMixApplication;
using Xunit;

namespace Presenter.Tests
{
    public class RenderSlideTests
    {
        /// <summary>
        /// A 400x225 slide holding one panel at (50,40) sized 100x60, so the panel's bottom-right
        /// corner is at (150,100).
        /// </summary>
        static RenderSlide MakeSlide(out Panel panel)
        {
            RenderSlide rs = new RenderSlide();
            rs.Bounds = new Rectangle(0, 0, 400, 225);
            panel = new Panel();
            panel.Bounds = new Rectangle(50, 40, 100, 60);
            rs.Controls.Add(panel);
            return rs;
        }

        [Fact]
        public void DragMovesThePanel()
        {
            Panel panel;
            RenderSlide rs = MakeSlide(out panel);
            // Pressing at (60,50), inside the panel, then moving to (80,70) is a (20,20) offset,
            // which moves the location from (50,40) to (70,60) and keeps the size.
            rs.HandleMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
            rs.HandleMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 80, 70, 0));
            Assert.Equal(new Rectangle(70, 60, 100, 60), panel.Bounds);
        }

        [Fact]
        public void DragOnTheCornerResizesThePanel()
        {
            Panel panel;
            RenderSlide rs = MakeSlide(out panel);
            // Pressing at (148,98), two pixels inside the corner, then moving by (20,10) grows the
            // size from 100x60 to 120x70 while the location stays.
            rs.HandleMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 148, 98, 0));
            rs.HandleMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 168, 108, 0));
            Assert.Equal(new Rectangle(50, 40, 120, 70), panel.Bounds);
        }

        [Fact]
        public void MoveWithoutButtonOrPressLeavesThePanel()
        {
            Panel panel;
            RenderSlide rs = MakeSlide(out panel);
            rs.HandleMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 80, 70, 0));
            // A move before any press and a right-button press both leave the bounds untouched.
            rs.HandleMouseDown(new MouseEventArgs(MouseButtons.Right, 1, 60, 50, 0));
            rs.HandleMouseMove(new MouseEventArgs(MouseButtons.Right, 0, 90, 90, 0));
            Assert.Equal(new Rectangle(50, 40, 100, 60), panel.Bounds);
        }

        [Fact]
        public void ClickWithoutMoveCommitsNothing()
        {
            Panel panel;
            RenderSlide rs = MakeSlide(out panel);
            rs.HandleMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
            rs.HandleMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
            Assert.Equal(new Rectangle(50, 40, 100, 60), panel.Bounds);
            // After the release, a move with the left button set in the event args must not
            // restart the drag.
            rs.HandleMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 90, 90, 0));
            Assert.Equal(new Rectangle(50, 40, 100, 60), panel.Bounds);
        }
    }
}
