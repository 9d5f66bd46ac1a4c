/*
 * Reads product rows into a DataSet, adds the key and column limits by hand, lets the user rename
 * the first product, and writes that edit back to the database. Fill must run before
 * FillSchemaInfos, because the columns only exist after it, and the edit must come before Update.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SchemaPerCode
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            // Verbindung einrichten
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Data Source=.\\sqlexpress;Database=Northwind;Integrated Security=true";

            // SELECT-Anweisung definieren
            SqlCommand cmd1 = new SqlCommand();
            cmd1.Connection = conn;
            cmd1.CommandText = @"SELECT ProductID, ProductName, CategoryID, QuantityPerUnit, Discontinued FROM Products";

            DataSet ds = new DataSet();
            SqlDataAdapter adap = new SqlDataAdapter(cmd1);

            // Daten holen
            adap.Fill(ds);
            FillSchemaInfos(ds.Tables[0]);

            // Changes
            DataTable tbl = ds.Tables[0];
            // Throws if the query returned no rows.
            DataRow row = tbl.Rows[0];
            Console.Write("Produktname ändern: ");
            // Input longer than 40 characters throws here because of the MaxLength set in
            // FillSchemaInfos.
            row["ProductName"] = Console.ReadLine();

            // CommandBuilder erstellen (generiert die nötigen SQL-Statements)
            SqlCommandBuilder cb = new SqlCommandBuilder(adap);
            // DataSet zurückschreiben
            adap.Update(ds);
            Console.WriteLine("Aktualisierung erfolgreich.");
            Console.ReadLine();
        }
        private static void FillSchemaInfos(DataTable tbl)
        {
            tbl.PrimaryKey = new DataColumn[] { tbl.Columns["ProductID"] };
            tbl.Columns["ProductName"].MaxLength = 40;
            tbl.Columns["ProductName"].AllowDBNull = false;
            tbl.Columns["QuantityPerUnit"].MaxLength = 20;
            tbl.Columns["Discontinued"].AllowDBNull = false;
        }
    }
}
