// Stand-in for the OfficePickers colour-picker library (a third-party control library of which
// only ContextMenuForm is in src): a tool-strip button that shows its colour under its image.
// A click on the arrow at its right picks a new colour in a ColorDialog (SelectedColorChanged);
// a click on the rest of the button raises ButtonPortionClicked to apply the current colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
    public class ToolStripColorPicker : ToolStripButton
    {
        private const int ArrowWidth = 10;
        private Color color = Color.Black;

        public event EventHandler SelectedColorChanged;
        public event EventHandler ButtonPortionClicked;

        public ToolStripColorPickerDisplayType ButtonDisplayStyle { get; set; }

        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value) return;
                color = value;
                Invalidate();
                if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;

            if (e.X >= Width - ArrowWidth)
            {
                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = Color;
                    dlg.FullOpen = true;
                    if (dlg.ShowDialog(Owner) == DialogResult.OK) Color = dlg.Color;
                }
            }
            else if (ButtonPortionClicked != null)
            {
                ButtonPortionClicked(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = Width - ArrowWidth;
            using (SolidBrush b = new SolidBrush(Color))
            {
                e.Graphics.FillRectangle(b, 3, Height - 6, w - 6, 4);
            }
            int x = w + ArrowWidth / 2;
            int y = Height / 2;
            e.Graphics.FillPolygon(Brushes.Black, new Point[] { new Point(x - 3, y - 1), new Point(x + 3, y - 1), new Point(x, y + 2) });
        }
    }
}
