using System.Windows;

namespace AdvancedGroupingSample
{
    /// <summary>
    /// Interaction logic for Application.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
