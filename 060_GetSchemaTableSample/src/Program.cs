/*
 * Queries a local Northwind database for column metadata only and prints part of the resulting
 * schema table as a text grid.
 */
using System.Data.SqlClient;
using System.Data;

namespace GetSchemaTableSample
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection conn = new SqlConnection("Data Source=.\\sqlexpress;" +
                "Database=Northwind;Integrated security=yes");   
            string sql = "SELECT ProductID, ProductName, UnitsInStock FROM Products";
            SqlCommand cmd = new SqlCommand(sql, conn);
            conn.Open();
            // SchemaOnly returns column information without result rows.
            SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);

            DataTable schemaTable = reader.GetSchemaTable();

            // Four columns padded to 15 characters give 60, matching the dash line below.
            for (int i = 0; i < 4; i++)
                System.Console.Write("{0,-15}", schemaTable.Columns[i].ColumnName);
            System.Console.WriteLine("\n" + new string('-', 60));
            // Each schema row describes one selected column, so three rows print.
            for (int i = 0; i < schemaTable.Rows.Count; i++)
            {
                for (int j = 0; j <4; j++)
                    System.Console.Write("{0,-15}", schemaTable.Rows[i][j]);
                System.Console.WriteLine();
            }
            reader.Close();
            conn.Close();

            // Waits for Enter before exiting.
            System.Console.ReadLine();
        }
    }
}
