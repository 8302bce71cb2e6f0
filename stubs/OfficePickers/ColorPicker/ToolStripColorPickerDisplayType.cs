// Stand-in for the OfficePickers colour-picker library (a third-party control library of which
// only ContextMenuForm is in src): how ToolStripColorPicker shows its colour.
namespace OfficePickers.ColorPicker
{
    public enum ToolStripColorPickerDisplayType
    {
        UnderLineAndImage
    }
}
