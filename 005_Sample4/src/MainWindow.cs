/*
 * Records mouse-button events in listBox1 as each sender's text, tagging preview ones, and clears
 * that log in a click handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sample4 {
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();
            // Passing true makes MouseLeft run even after the button marks the event handled,
            // which a plain subscription would miss.
            button1.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(MouseLeft), true);
        }

        private void MouseLeft(object sender, MouseButtonEventArgs e) {
            listBox1.Items.Add(sender.ToString());
        }

        private void PreviewMouseLeft(object sender, MouseButtonEventArgs e) {
            // The prefix separates tunnelling preview entries from bubbling ones.
            listBox1.Items.Add("Preview: " + sender.ToString());
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            listBox1.Items.Clear();
        }
    }
}
