/*
 * Window whose button click pushes the text currently in txtTarget back to its bound source, using
 * the binding expression on the TextBox's Text property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ExplicitUpdate
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Explicitly update the source of the binding
            BindingExpression bindingExpression = txtTarget.GetBindingExpression(TextBox.TextProperty);
            // Requires txtTarget's Text to be bound, since GetBindingExpression returns null when
            // it is not.
            bindingExpression.UpdateSource();
        }
    }
}
