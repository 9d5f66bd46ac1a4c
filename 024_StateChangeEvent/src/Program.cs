/*
 * Opens and closes a SQL Server connection with a handler attached, so each change of connection
 * state is printed to the console.
 */
using System;
using System.Data.SqlClient;

namespace StateChangeEvent 
{
    class Program
    {
        static void Main(string[] args)
        {
            //Verschiedene Verbindungszustände

            var cn = new SqlConnection();
            cn.ConnectionString = @"Data Source=.\sqlexpress;Initial Catalog=Northwind;Integrated Security=true";
            // The handler must be attached before Open, or the change from Closed to Open would go
            // unreported.
            cn.StateChange += con_StateChange;
            cn.Open();
            cn.Close();
            // Waits for Enter so the printed states stay visible.
            Console.ReadLine();
        }
        private static void con_StateChange(object obj, System.Data.StateChangeEventArgs e)
        {
            Console.Write("Zustand: von {0}", e.OriginalState.ToString());
            Console.WriteLine(" nach {0}",e.CurrentState.ToString());
        }
    }
}
