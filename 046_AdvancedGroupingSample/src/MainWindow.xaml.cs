/*
 * Shows the Northwind Products table in the main window through the groupView collection view
 * declared in the window's resources.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AdvancedGroupingSample
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=.\\SQLEXPRESS;" +
              "Database=Northwind;Integrated Security=SSPI";
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM Products", conn);
            da.Fill(ds);
            // InitializeComponent must run before FindResource, since the resource exists only
            // once the XAML has been loaded.
            InitializeComponent();
            CollectionViewSource groupView = (CollectionViewSource)
                this.FindResource("groupView");
            groupView.Source = ds.Tables[0].DefaultView;
        }
    }
}
