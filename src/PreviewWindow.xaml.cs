/*
 * Shows a scaled live copy of the main window's media viewer inside this control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace LiveMixApplication
{
    /// <summary>
    /// Interaction logic for PreviewWindow.xaml
    /// </summary>
    public partial class PreviewCtrl : UserControl
    {   
        public PreviewCtrl()
        {
            this.InitializeComponent();

            // The brush paints the viewer's current rendering, so MainWindow.Viewer must already
            // be set when this constructor runs.
            System.Windows.Media.VisualBrush vbrush = new System.Windows.Media.VisualBrush(MainWindow.Viewer.MediaViewer);
            // Uniform keeps the viewer's aspect ratio instead of stretching it to fill Preview.
            vbrush.Stretch = Stretch.Uniform;
            Preview.Fill = vbrush;
            

        }
    }
}
