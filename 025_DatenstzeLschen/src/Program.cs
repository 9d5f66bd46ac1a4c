/*
 * Deletes the Products rows in the local Northwind database whose name matches one fixed value,
 * then prints how many rows went. Opening the connection inside the try means connection failures
 * are also reported as a message.
 */
namespace DatensätzeLöschen
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var connection = new System.Data.SqlClient.SqlConnection("Data Source=.\\sqlexpress;Database=Northwind;Integrated security=yes");
            try
            {
                connection.Open();
                string sql = "DELETE FROM Products WHERE ProductName='Schweizer Käse'";
                var command = new System.Data.SqlClient.SqlCommand(sql, connection);
                System.Console.Write("Anzahl der gelöschten Datensätze = ");
                // ExecuteNonQuery returns the affected row count, so a second run prints 0.
                System.Console.WriteLine(command.ExecuteNonQuery());
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Fehlermeldung: {0}", e.Message);
            }
            // Reached even after a failure, because the catch handles every exception.
            connection.Close();
            // Waits for Enter so the output stays visible.
            System.Console.ReadLine();
        }
    }
}
