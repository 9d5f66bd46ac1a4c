using System.Windows;

namespace ObjectDataProviderSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Loads the XAML content; named elements stay unavailable until this runs.
            InitializeComponent();
        }
    }
}
