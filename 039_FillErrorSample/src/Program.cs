/*
 * Loads the Products table through a SqlDataAdapter into a DataSet under the name Artikel,
 * printing each fill error and letting loading go on past it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace FillErrorSample
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Data Source=.\\sqlexpress;Database=Northwind;Integrated Security=true";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT * FROM Products";

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            da.FillError += new FillErrorEventHandler(da_FillError);
            da.SelectCommand = cmd;
            // No TableMappings are added, so an unmapped table or column makes Fill throw instead
            // of passing its name through.
            da.MissingMappingAction = MissingMappingAction.Error;
            da.Fill(ds, "Artikel");
            Console.ReadLine();
        }

        static void da_FillError(object sender, FillErrorEventArgs e)
        {
            Console.WriteLine(e.Errors.Message);
            // Setting Continue lets Fill skip the failing row and go on instead of throwing.
            e.Continue = true;
        }
    }
}
