/*
 * Loads all rows of the Products query into a DataSet, binds its first table as the window's
 * DataContext, and navigates records through that table's default collection view, kept in a
 * field. List selection and the Next and Previous buttons move the view's current item, and the
 * CurrentChanged handler then refreshes the position text and button states.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Data;

namespace NavigationSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private BindingListCollectionView view;

        public MainWindow()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=.\\SQLEXPRESS;Database=Northwind;Integrated Security=SSPI";

            DataSet ds = new DataSet();

            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM Products", conn);
            da.Fill(ds);
            
            InitializeComponent();
            DataContext = ds.Tables[0];

            // The default view of a DataTable is a BindingListCollectionView, which the cast
            // relies on.
            view = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
            view.CurrentChanged += new EventHandler(view_CurrentChanged);
        }

        private void view_CurrentChanged(object sender, EventArgs e)
        {
            // With ten rows and position 0, this shows "Datensatz 1 von 10" and disables Previous;
            // position 9 disables Next.
            txtPosition.Text = "Datensatz " + (view.CurrentPosition + 1) + " von " + view.Count;
            cmdPrevious.IsEnabled = view.CurrentPosition > 0;
            cmdNext.IsEnabled = view.CurrentPosition < view.Count - 1;
        }

        private void lstProducts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            view.MoveCurrentTo(lstProducts.SelectedItem);
        }

        private void cmdNext_Click(object sender, RoutedEventArgs e)
        {
            view.MoveCurrentToNext();
        }

        private void cmdPrevious_Click(object sender, RoutedEventArgs e)
        {
            view.MoveCurrentToPrevious();
        }

    }
}
