/*
 * Logs each mouse-button routed event this window handles into listBox1 as the sender, Source and
 * OriginalSource, so the route's stages can be compared, and clears the log on a click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sample2
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }
        private void MouseRight(object sender, MouseButtonEventArgs e)
        {
            string s = "Sender: " + sender + "\n";
            s += "Source: " + e.Source + "\n";
            s += "OriginalSource: " + e.OriginalSource + "\n";
            listBox1.Items.Add(s);
            if (sender is Button)
            {
                // Marking the event handled at a Button keeps later handlers on the route from
                // running, so they log no entry for it.
                e.Handled = true;
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            listBox1.Items.Clear();
        }
    }
}
