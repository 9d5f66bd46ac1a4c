using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Data.SqlClient;

namespace DataGridSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // 数据库连接逻辑
            SqlConnection conn = new SqlConnection("Server=.\\SQLEXPRESS;Database=Northwind;Integrated Security=SSPI");
            // 设置数据集，可以让DataAdapter根据SQL语句执行后的返回结果填充该数据集
            DataSet ds = new DataSet();
            // SQL语句，查询Orders表
            SqlDataAdapter da = new SqlDataAdapter(
                    "SELECT * FROM Orders",
                    conn
            );
            // Fill opens and closes the closed connection itself; the table name given here is the
            // key used for the ds.Tables lookups below.
            da.Fill(ds, "Orders");
            // SQL语句，查询Customers表
            da = new SqlDataAdapter(
                 "SELECT CustomerID, CompanyName FROM Customers",
                 conn
            );
            // CustomerID and CompanyName must match SelectedValuePath and DisplayMemberPath in the
            // XAML.
            da.Fill(ds, "Customers");
            // SQL语句，查询Shippers表
            da = new SqlDataAdapter(
                 "SELECT ShipperID, CompanyName FROM Shippers",
                 conn
            );
            // ShipperID is the value stored into each order's ShipVia.
            da.Fill(ds, "Shippers");


            // gridOrders, customerColumn and shippersColumn exist only after
            // InitializeComponent, so every assignment to them must stay below this call.
            InitializeComponent();

            // 设置DataGrid数据源
            gridOrders.DataContext = ds.Tables["Orders"];
            // 设置第二列的ComboBox的数据源
            customerColumn.ItemsSource = ds.Tables["Customers"].DefaultView;
            // 设置第三列的ComboBox的数据源
            shippersColumn.ItemsSource = ds.Tables["Shippers"].DefaultView;
        }
    }
}
