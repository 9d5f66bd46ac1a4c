/*
 * Inserts one fixed product row into Northwind's Products table on a local SQL Express instance
 * using Windows authentication, and prints the error message if opening the connection or
 * executing the insert fails.
 */
using System.Data.SqlClient;

namespace DatensätzeHinzufügen
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection cn = new SqlConnection("Data Source=.\\sqlexpress;Database=Northwind;" +
                                        "Integrated security=yes");
            string sql = "INSERT INTO Products(ProductName, Discontinued) VALUES('Schweizer Käse',0)";
            try
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand(sql, cn);
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Fehlermeldung: {0}", e.Message);
            }
            // Sits after the catch, so the connection is closed whether or not the insert failed.
            cn.Close();
        }
    }
}
