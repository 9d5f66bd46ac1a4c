/*
 * Keeps a counter in a label: the up and down click handlers read the label's text as an integer
 * and write back that value plus or minus one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace RepeatButtonSample
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // The label is the only place the count is kept, so its content must be integer text;
            // for example, "5" becomes 6.
            lblNumber.Content = Convert.ToInt32(lblNumber.Content.ToString()) + 1;
        }

        void btnDown_Click(object sender, RoutedEventArgs e)
        {
            lblNumber.Content = Convert.ToInt32(lblNumber.Content.ToString()) - 1;
        }
    }
}
