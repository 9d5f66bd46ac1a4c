namespace CollectionDynamicFilterSample
{
    public partial class App : System.Windows.Application
    {
    }
}
