using System;
using System.Drawing;
using System.Windows.Forms;

namespace LiveMixApplication
{
    /// <summary>
    /// The slide editor's preview surface: laid over the slide image, it holds one Panel per
    /// render block (Tag = the RenderBlock). The selected panel is outlined; dragging it moves the
    /// block, dragging its bottom-right corner resizes it. Mouse events reach it from the panels,
    /// already translated into this control's coordinates.
    /// </summary>
    public class RenderSlide : Panel
    {
        const int GripSize = 8;

        Panel selectedPanel;
        Panel dragPanel;
        Point dragStart;
        Rectangle dragStartBounds;
        bool resizing;

        public RenderSlide()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Marks the panel as the selected block; null clears the selection.
        /// </summary>
        public void SetSelectedPanel(Panel panel)
        {
            selectedPanel = panel;
            Invalidate();
        }

        public void HandleMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            dragPanel = GetChildAtPoint(e.Location) as Panel;
            if (dragPanel == null) return;

            dragStart = e.Location;
            dragStartBounds = dragPanel.Bounds;
            resizing = IsOnGrip(dragPanel, e.Location);
        }

        public void HandleMouseMove(MouseEventArgs e)
        {
            if (dragPanel == null || e.Button != MouseButtons.Left)
            {
                Panel panel = GetChildAtPoint(e.Location) as Panel;
                Cursor = (panel != null && IsOnGrip(panel, e.Location)) ? Cursors.SizeNWSE : Cursors.Default;
                return;
            }

            int dx = e.X - dragStart.X;
            int dy = e.Y - dragStart.Y;

            if (resizing)
                dragPanel.Size = new Size(Math.Max(GripSize, dragStartBounds.Width + dx), Math.Max(GripSize, dragStartBounds.Height + dy));
            else
                dragPanel.Location = new Point(dragStartBounds.X + dx, dragStartBounds.Y + dy);

            Invalidate();
        }

        public void HandleMouseUp(MouseEventArgs e)
        {
            try
            {
                Panel panel = dragPanel;
                dragPanel = null;

                if (panel != null && panel.Bounds != dragStartBounds)
                    CommitBounds(panel);
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Stores a panel's move or resize in its block, in slide pixels, as one undo step. The
        /// preview is scaled by width alone, as SlideEditor.SetupEditor builds it. A block with no
        /// fixed height (0) keeps it.
        /// </summary>
        void CommitBounds(Panel panel)
        {
            RenderBlock rb = panel.Tag as RenderBlock;
            if (rb == null || rb.ParentSlide == null || rb.ParentSlide.SlideGroup == null) return;

            MediaSlide slide = rb.ParentSlide;
            double scale = (double)ClientRectangle.Width / (double)slide.SlideGroup.SlideSize.Width;

            double left = rb.Bounds.Left + Math.Round((panel.Left - dragStartBounds.Left) / scale);
            double top = rb.Bounds.Top + Math.Round((panel.Top - dragStartBounds.Top) / scale);
            double width = Math.Max(1, rb.Bounds.Width + Math.Round((panel.Width - dragStartBounds.Width) / scale));
            double height = rb.Bounds.Height > 0 ? Math.Max(1, rb.Bounds.Height + Math.Round((panel.Height - dragStartBounds.Height) / scale)) : 0;

            string oldSlideXml = Program.XML<MediaSlide>(slide);

            rb.Bounds = new System.Windows.Rect(left, top, width, height);
            slide.ID = Guid.NewGuid();
            slide.DoUpdate("Bounds changed");

            MainWindow.History.UpdateSlide(oldSlideXml, Program.XML<MediaSlide>(slide), slide.SlideGroup.Index, slide.Index);
            MainWindow.History.SetUndoPoint("Render block moved");
        }

        bool IsOnGrip(Panel panel, Point p)
        {
            return p.X >= panel.Right - GripSize && p.X <= panel.Right && p.Y >= panel.Bottom - GripSize && p.Y <= panel.Bottom;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (selectedPanel == null || selectedPanel.Parent != this) return;

            Rectangle r = selectedPanel.Bounds;
            r.Inflate(2, 2);
            using (Pen pen = new Pen(Color.Yellow, 2))
            {
                e.Graphics.DrawRectangle(pen, r);
            }
            e.Graphics.FillRectangle(Brushes.Yellow, r.Right - GripSize, r.Bottom - GripSize, GripSize, GripSize);
        }
    }
}
