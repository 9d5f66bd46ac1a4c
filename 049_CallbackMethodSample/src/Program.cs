using System.Data.SqlClient;
using System;

namespace CallbackMethodSample {
    class Program {
        static void Main(string[] args) {
            // Initializing ADO.NET objects
            SqlConnection conn = new SqlConnection(@"Data Source=.\sqlexpress;Initial Catalog=Northwind;Integrated Security=SSPI;Asynchronous Processing=true");

            // Only the ProductName column is read from the result set.
            string cmdText = "SELECT * FROM Products";
            SqlCommand cmd = new SqlCommand(cmdText, conn);

            // Opening connection
            conn.Open();

            // Defining Callback method
            AsyncCallback cb = new AsyncCallback(CallbackMethod);

            // Asynchroneous execution of command
            cmd.BeginExecuteReader(cb, cmd);

            // Doing some other simultaneously
            for (int i = 0; i < 100; i++) {
                // This loop runs while the query is in flight.
                Console.WriteLine(new string('-', 50));
                Console.WriteLine("Counter = {0}", i);
            }

            // Making a pause
            Console.ReadLine();
        }

        /// <summary>
        /// Runs on a thread-pool thread, so its output interleaves with the counter loop. The
        /// command arrives through AsyncState because BeginExecuteReader was given cmd as state;
        /// EndExecuteReader must be called on that same command.
        /// </summary>
        static void CallbackMethod(IAsyncResult result) {
            // Getting object
            SqlCommand cmd = (SqlCommand)result.AsyncState;

            // Storing result into DataReader
            SqlDataReader reader = cmd.EndExecuteReader(result);

            // Writing all records to console window
            while (reader.Read())
                Console.WriteLine(reader["ProductName"]);

            // Closing reader and connection
            reader.Close();
            cmd.Connection.Close();
        }
    }
}
