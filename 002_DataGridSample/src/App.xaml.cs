using System.Windows;

namespace DataGridSample
{
    public partial class App : System.Windows.Application
    {
    }
}
