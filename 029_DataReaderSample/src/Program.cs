using System;
using System.Data.SqlClient;

namespace DataReaderSample
{
    class Program
    {
        static void Main(string[] args)
        {
            // Specify the connection string.
            SqlConnection myConnection = new SqlConnection("Data Source=.\\sqlexpress;" +
                "Database=Northwind;Integrated security=yes");

            // Specify the SELECT statement.
            String query = "SELECT ProductName, Unitprice FROM Products ORDER BY[UnitPrice]";

            // Define a SqlCommand for the query.
            SqlCommand myCommand = new SqlCommand(query, myConnection);
            
            myConnection.Open();
            // ExecuteReader needs the connection opened above, and holds it until the reader is
            // closed.
            SqlDataReader sqlReader = myCommand.ExecuteReader();

            // Advance to the next record in a loop.
            while (sqlReader.Read()) {
                // The -35 alignment left-justifies each name in a 35-character column so prices
                // line up; longer names push their price further right.
                Console.WriteLine( "{0,-35}{1}",
                    sqlReader["ProductName"], sqlReader["UnitPrice"]);
            }

            // Close reader.
            sqlReader.Close();

            // Close connection.
            myConnection.Close();
            // Keeps the console window open until Enter is pressed.
            Console.ReadLine();
        }
    }
} 
