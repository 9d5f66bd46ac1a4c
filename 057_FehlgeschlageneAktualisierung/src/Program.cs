/*
 * Loads products into a DataSet, lists IDs and names, renames the first row from console input,
 * and writes the change back through builder-generated commands.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace FehlgeschlageneAktualisierung
{
	class Program
	{
		static void Main(string[] args)
		{
			SqlConnection nwindConn = new SqlConnection();
			nwindConn.ConnectionString = "Data Source=.\\sqlexpress;Database=Northwind;Integrated Security=True";
			SqlCommand selectCmd = new SqlCommand();
			selectCmd.Connection = nwindConn;
			selectCmd.CommandText = "SELECT ProductID, ProductName, UnitsInStock FROM Products";

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(selectCmd);
			// Fill opens the closed connection itself and closes it again afterwards.
			da.Fill(ds);

			Console.WriteLine("Abfrageergebnis:\n");
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Console.WriteLine("{0,-35}{1}", row[0], row[1]);
			}
			Console.WriteLine(new string('-', 60));

			Console.Write("Namensänderung von 'Chai': ");
			ds.Tables[0].Rows[0]["ProductName"] = Console.ReadLine();

			// The builder derives the UPDATE from the select's key column, and Update sends only
			// modified rows.
			SqlCommandBuilder cb = new SqlCommandBuilder(da);
			da.Update(ds);

			Console.ReadLine();
		}
	}
}
