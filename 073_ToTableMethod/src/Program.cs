/*
 * Loads product names, prices and stock into a DataSet, filters them through a DataView and copies
 * the matching rows into a new two-column table that is printed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ToTableMethod
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString =
            "Data Source=.\\sqlexpress;Initial Catalog=Northwind;Integrated Security=true";

            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandText = "SELECT ProductName, UnitPrice, UnitsInStock FROM Products";

            DataSet ds = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(comm);
            // Fill opens the closed connection itself and closes it again afterwards.
            adapter.Fill(ds);

            DataView dv = new DataView(ds.Tables[0]);
            dv.RowFilter = "ProductName LIKE 'C*' AND UnitPrice < 30";
            // Passing false keeps duplicate rows, and the column order follows the arguments, so
            // row[0] is UnitPrice.
            DataTable dt = dv.ToTable("C_Products", false, "UnitPrice", "ProductName");
            foreach (DataRow row in dt.Rows)
            {
                // The price is left-aligned in a ten-character field before the name.
                Console.WriteLine("{0,-10}{1}", row[0], row[1]);
            }

            Console.ReadLine();
        }
    }
}
