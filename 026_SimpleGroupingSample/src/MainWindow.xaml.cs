namespace SimpleGroupingSample
{
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows;

    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// The query runs synchronously here; a database failure throws and the window is never
        /// shown.
        /// </summary>
        public MainWindow()
        {
            // Create a connection to the Northwind database
            SqlConnection northwindConnection = new SqlConnection();
            northwindConnection.ConnectionString = 
                "Server=.\\SQLEXPRESS;Database=Northwind;Integrated Security=SSPI";

            // Create an SqlDataAdapter that is capable of
            // selecting all of the records from the table called "Products"
            DataSet dataSetProducts = new DataSet();
            // Fill opens the closed connection itself and closes it again afterwards, so no
            // explicit Open is needed.
            SqlDataAdapter adapterProducts =
                new SqlDataAdapter("SELECT * FROM Products", northwindConnection);

            // Fill the Products data set with the values
            // from the Northwind database
            adapterProducts.Fill(dataSetProducts);

            // The groupView resource exists only after the layout is loaded, so this must run
            // before FindResource, which otherwise throws.
            InitializeComponent();

            // Set the CollectionViewSource's source to be the default DataTableView
            // created from the filled DataSet
            System.Windows.Data.CollectionViewSource cvs = 
                (System.Windows.Data.CollectionViewSource)this.FindResource("groupView");

            // Fill creates a single table here, so index 0 holds the products.
            cvs.Source = dataSetProducts.Tables[0].DefaultView;
        }
    }
}
