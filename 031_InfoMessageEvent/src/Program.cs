/*
 * Opens a SQL Server connection, subscribes to its InfoMessage event, runs a PRINT statement that
 * makes the server send an informational message, and prints that message to the console through
 * the handler.
 */
using System;
using System.Data.SqlClient;

namespace InfoMessageEvent
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = @"Data Source=.\sqlexpress;Initial Catalog=Northwind;Integrated Security=SSPI";
            // The handler has to be attached before ExecuteNonQuery, or the PRINT output arrives
            // with no subscriber.
            con.InfoMessage += new SqlInfoMessageEventHandler(con_InfoMessage);
            
            //Öffnen der Verbindung zum Server
            con.Open();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandText = "PRINT 'Informationsmeldung'";
            cmd.ExecuteNonQuery();
            con.Close();

            Console.ReadLine();
        }

        private static void con_InfoMessage(object obj, SqlInfoMessageEventArgs e)
        {
            Console.WriteLine("Meldung vom Server: {0}", e.Message);
        }
    }
}
