/*
 * Declares the WPF application class, whose constructor adds nothing to base initialization.
 */
using System.Windows;

namespace DataTableFilterSample
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
