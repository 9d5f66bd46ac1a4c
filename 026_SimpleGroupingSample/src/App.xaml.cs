namespace SimpleGroupingSample
{
    public partial class App : System.Windows.Application
    {
    }
}
