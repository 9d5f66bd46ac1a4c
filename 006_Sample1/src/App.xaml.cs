using System.Windows;

namespace Sample1
{
    public partial class App : Application
    {
    }
}
