/*
 * Loads the Products table into a DataSet, shows its default view in the list, and keeps that
 * view's collection view so the button handler can filter rows by a minimum unit price.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Windows.Data;

namespace DataTableFilterSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        BindingListCollectionView view;
        
        public MainWindow()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=.\\SQLEXPRESS;Database=Northwind;Integrated Security=SSPI";

            System.Data.DataSet set = new System.Data.DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Products", conn);

            // Fill opens the closed connection itself and closes it again afterward.
            adapter.Fill(set);

            InitializeComponent();

            lstProducts.ItemsSource = set.Tables[0].DefaultView;

            // Get the CollectionView for filtering and sorting
            view = (BindingListCollectionView)CollectionViewSource.GetDefaultView(lstProducts.ItemsSource);
        }

        private void btnSetFilter_Click(object sender, RoutedEventArgs e)
        {
            decimal unitPrice;
            // Unparseable input returns early and leaves any existing filter in place.
            if (!decimal.TryParse(this.txtUnitPrice.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out unitPrice))
            {
                return;
            }
            // Invariant formatting keeps a dot as the decimal separator, so 12,5 typed under a
            // comma culture becomes "UnitPrice > 12.5".
            view.CustomFilter = "UnitPrice > " + unitPrice.ToString(CultureInfo.InvariantCulture);
        }
    }
}
