using System.Windows;

namespace ExplicitUpdate
{
    public partial class App : Application
    {
    }
}
