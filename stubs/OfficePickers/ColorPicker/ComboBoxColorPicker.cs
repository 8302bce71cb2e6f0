// Stand-in for the OfficePickers colour-picker library (a third-party control library of which
// only ContextMenuForm is in src): a combo box that shows one colour and, when dropped down,
// lets the user pick another in a ColorDialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
    public class ComboBoxColorPicker : ComboBox
    {
        private Color color = Color.Black;

        public event EventHandler SelectedColorChanged;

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

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The list itself is not used (DropDownHeight 1); the colour is picked in a dialog
            // once the drop-down has closed again.
            BeginInvoke(new MethodInvoker(PickColor));
        }

        private void PickColor()
        {
            DroppedDown = false;
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = Color;
                dlg.FullOpen = true;
                if (dlg.ShowDialog(this) == DialogResult.OK) Color = dlg.Color;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 5, e.Bounds.Height - 5);
            using (SolidBrush b = new SolidBrush(Color))
            {
                e.Graphics.FillRectangle(b, r);
            }
            e.Graphics.DrawRectangle(Pens.Gray, r);
        }
    }
}
