/*
 * Colors an ellipse blue while a mouse button is held on it and beige on release; capturing the
 * mouse lets the ellipse get the button-up even after the pointer leaves it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CaptureSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void ellipse_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse item = (Ellipse)sender;
            // Turns blue only if capture succeeds.
            if (item.CaptureMouse())
                item.Fill = Brushes.Blue;
        }

        private void ellipse_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Ellipse item = (Ellipse)sender;
            item.Fill = Brushes.Beige;

            // Skips the release when capture was never taken or was already lost.
            if (item.IsMouseCaptured)
                item.ReleaseMouseCapture();
        }
    }
}
