/*
 * Starts a delayed Products query asynchronously, prints a rising counter while polling for
 * completion, then lists the product names.
 */
using System;
using System.Data.SqlClient;

namespace PollingSample
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection conn = new SqlConnection("Data Source=.\\sqlexpress;Database=Northwind;Integrated security=yes;Asynchronous Processing=true");
            // The one-second delay keeps the query running long enough for the polling loop to run
            // several times.
            string sql = "WAITFOR DELAY '00:00:01';SELECT * FROM Products";
            SqlCommand cmd = new SqlCommand(sql, conn);

            conn.Open();

            IAsyncResult asyncResult = cmd.BeginExecuteReader();
            // Busy-waits with no sleep, so the count shown depends only on console speed.
            for (int counter = 0; asyncResult.IsCompleted == false; counter++)
            {
                // Poll(Check)
                DoSomething(counter);
            }

            Console.WriteLine("Das Ergebnis liegt vor: .....");
            // Query errors surface here.
            SqlDataReader reader = cmd.EndExecuteReader(asyncResult);
            while (reader.Read())
            {
                Console.WriteLine(reader["ProductName"]);
            }
            reader.Close();
            conn.Close();
            Console.ReadLine();
        }

        private static void DoSomething(int counter)
        {
            Console.WriteLine(counter);
        }
    }
}
