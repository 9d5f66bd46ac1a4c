using System.Windows;

namespace ViewSortSample {
    public partial class App : Application {
    }
}
