/*
 * Window with two routed-event handlers, each showing the sender's string form in a message box.
 */
using System.Windows;

namespace Sample3 {
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window {
		public MainWindow() {
			InitializeComponent();
		}

		void button1_SayHello(object sender, RoutedEventArgs e)
		{
			MessageBox.Show(sender.ToString());
		}

		/// <summary>
		/// Here the sender is the element this handler is attached to, not necessarily the button
		/// that raised the event.
		/// </summary>
		void Grid_SayHello(object sender, RoutedEventArgs e)
		{
			MessageBox.Show(sender.ToString());
		}
	}
}
