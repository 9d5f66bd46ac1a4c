namespace RepeatButtonSample
{
    public partial class App : System.Windows.Application
    {
    }
}
