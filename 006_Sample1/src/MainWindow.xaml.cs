/*
 * Logs mouse-button handler calls into listBox1, one line each, so their order of arrival shows;
 * the button clears the log.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sample1
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        void MouseRight(object sender, MouseButtonEventArgs e)
        {
            // sender.ToString() names the element whose handler ran.
            listBox1.Items.Add(sender.ToString());
        }

        void PreviewMouseRight(object sender, MouseButtonEventArgs e)
        {
            // The prefix marks entries from the preview handler apart from plain ones.
            listBox1.Items.Add("Preview: " + sender.ToString());
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            listBox1.Items.Clear();
        }
    }
}
