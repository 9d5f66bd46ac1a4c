using System;
using System.Data.SqlClient;

namespace ParametrisierteAbfrage
{
    class Program
    {
        /// <summary>
        /// Lists products named "Konbu" or in category 1; either condition matching is enough.
        /// </summary>
        static void Main(string[] args)
        {
            //Neue Verbindung erstellen
            SqlConnection MyConnection = new SqlConnection("Data Source=.\\sqlexpress;Database=Northwind;Integrated security=yes");
            
            // SQLStatement
            string Sqlstmnt = "SELECT * FROM Products " +
                              "WHERE ProductName = @Productname " +
                                "OR CategoryID = @CatID";

            // Verbindung dem CommandObjekt zuweisen
            SqlCommand cmd = new SqlCommand(Sqlstmnt, MyConnection);

            //Parameter dem CommandObjekt zuweisen
            cmd.Parameters.AddWithValue("@Productname", "Konbu");
            // The category ID is sent as the string "1", so AddWithValue types it as nvarchar and
            // SQL Server converts it when comparing with CategoryID.
            cmd.Parameters.AddWithValue("@CatID", "1");

            //Verbindung öffnen
            MyConnection.Open();

            //DataReader erstellen und Abfrage ausführen
            SqlDataReader Products = cmd.ExecuteReader();

            //Datensätze lesen und ausgeben
            while (Products.Read())
                Console.WriteLine("{0,-5}{1,-35}{2}", Products["ProductID"], Products["ProductName"], Products["UnitPrice"]);

            // Comandereader und Conn schließen
            Products.Close();
            // Closing the reader before the connection releases the connection for reuse.
            MyConnection.Close();

            //Debughold
            Console.ReadLine();
        }
    }
}
