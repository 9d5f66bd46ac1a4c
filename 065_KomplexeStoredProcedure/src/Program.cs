/*
 * Runs the stored procedure GetProduct against a local Northwind database for product id 1, then
 * prints the name and price from its output parameters only when its return value is 1. Output and
 * return values can be read only after ExecuteNonQuery returns.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace KomplexeStoredProcedure
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection conn = new SqlConnection("Data Source=.;Database=Northwind;Integrated security=yes");
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            // With CommandType.StoredProcedure, CommandText holds the procedure name rather than
            // SQL text.
            cmd.CommandText = "GetProduct";
            // Parameter hinzufügen - Parametername,SQL-Datentyp - gesonderter Aufruf für character
            cmd.Parameters.Add("@RetValue", SqlDbType.Int);
            cmd.Parameters.Add("@id", SqlDbType.Int);
            // The size of 40 caps how many characters the output value can carry back.
            cmd.Parameters.Add("@Artikel", SqlDbType.VarChar, 40);
            cmd.Parameters.Add("@Preis", SqlDbType.Money);
            //Parametereigenschaften setzen
            cmd.Parameters["@RetValue"].Direction = ParameterDirection.ReturnValue;
            cmd.Parameters["@Artikel"].Direction = ParameterDirection.Output;
            cmd.Parameters["@Preis"].Direction = ParameterDirection.Output;
            // Eingabeparameter mit Wert besetzen
            cmd.Parameters["@id"].Value = 1;
            conn.Open();
            cmd.ExecuteNonQuery();
            if ((int)cmd.Parameters["@RetValue"].Value == 1)
            {
                Console.WriteLine("Bezeichnung: {0}", cmd.Parameters["@Artikel"].Value);
                Console.WriteLine("Preis:{0}", cmd.Parameters["@Preis"].Value);
            }
            // The return value is printed as the record count, so a return of 0 prints "0
            // Datensatz gefunden." with no name or price.
            Console.WriteLine("{0} Datensatz gefunden.", cmd.Parameters["@RetValue"].Value);
            conn.Close();
            Console.ReadLine();
        }
    }
}
