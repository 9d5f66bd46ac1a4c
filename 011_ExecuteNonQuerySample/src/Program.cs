/*
 * Opens a local SQL Server connection, runs one UPDATE that renames a product, reports success if
 * any row changed, then closes the connection.
 */
using System;
using System.Data.SqlClient;

namespace ExecuteNonQuerySample
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection myConnection = new SqlConnection("Data Source=.\\sqlexpress;Database=Northwind;Integrated security=yes");
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = "UPDATE Products SET ProductName='Sojasauce' WHERE ProductName='Chai'";
            myCommand.Connection = myConnection;

            // The command needs an open connection before ExecuteNonQuery runs.
            myConnection.Open();

            // ExecuteNonQuery returns the number of rows affected, so nothing prints when no
            // product is named 'Chai'.
            if (myCommand.ExecuteNonQuery() > 0)
                Console.WriteLine("Erfolgreich aktualisiert!");

            myConnection.Close();

            Console.ReadLine();
        }
    }
}
