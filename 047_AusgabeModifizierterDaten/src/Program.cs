/*
 * Reads ProductID, ProductName and UnitsInStock from the Northwind Products table into a DataSet,
 * then adds, edits and deletes rows in memory and prints only the changed rows with their row
 * state. The schema is loaded before the data so the key column can be set up first. The adapter
 * only reads, so no change goes back to the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AusgabeModifizierterDaten
{
    class Program
    {
        static void Main(string[] args)
        {
            // Datenbankverbindung und Kommando:
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Data Source=.\\sqlexpress;Database=Northwind;Integrated Security=true";
            SqlCommand cmdSelect = new SqlCommand();
            cmdSelect.Connection = conn;
            cmdSelect.CommandText = "SELECT ProductID, ProductName, UnitsInStock FROM Products";

            // DataSet füllen und Struktur einlesen:
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(cmdSelect);
            // Loads the column definitions, including the key column, so ProductID exists and can
            // be configured before any rows arrive.
            da.FillSchema(ds, SchemaType.Source);

            // AutoIncrement-Parameter anpassen, 
            // offen bleibt der Fall, dass es 
            // keinen Primärschlüssel gibt
            ds.Tables[0].Columns["ProductID"].AutoIncrementSeed = -1;
            // New rows get keys -1, -2, and so on; the Camembert row below gets -1.
            ds.Tables[0].Columns["ProductID"].AutoIncrementStep = -1;

            // Daten des SELECT-Kommandos einlesen:
            da.Fill(ds);

            // Neue Datenzeile zufügen:
            DataRow rowNew = ds.Tables[0].NewRow();
            rowNew["ProductName"] = "Camembert";
            rowNew["UnitsInStock"] = 100;
            // Adding the row marks it Added and fills ProductID from the negative counter.
            ds.Tables[0].Rows.Add(rowNew);

            // Datenzeile suchen und modifizieren:
            DataRow[] rows = ds.Tables[0].Select("ProductName='Tofu'");
            if (rows.Length == 1)
            {
                // The new value stays pending until EndEdit; after that the row is Modified and
                // its Original version still holds the loaded stock.
                rows[0].BeginEdit();
                rows[0]["UnitsInStock"] = 1000;
                rows[0].EndEdit();
            }
            else Console.WriteLine("Datenzeile 'Tofu' nicht gefunden.");

            // Datenzeile löschen:
            ds.Tables[0].Rows[4].Delete();

            // Modifizierte Datensätze anzeigen:
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Deleted rows stay in Rows and only their Original values can be read; Unchanged
                // rows fall through to continue and print nothing.
                if (row.RowState == DataRowState.Added)
                    Console.WriteLine("Neue Datenzeile: {0}", row["Productname"]);
                else if (row.RowState == DataRowState.Modified)
                {
                    Console.WriteLine("Modifiziert: {0}", row["Productname"]);
                    Console.WriteLine("Alter Wert: {0}", row["UnitsInStock", DataRowVersion.Original]);
                    Console.WriteLine("Neuer Wert: {0}", row["UnitsInStock"]);
                }
                else if (row.RowState == DataRowState.Deleted)
                    Console.WriteLine("Gelöscht: {0}", row["ProductName", DataRowVersion.Original]);
                else continue;
                Console.WriteLine(new string('-', 40));
            }
            Console.ReadLine();
        }
    }
}
