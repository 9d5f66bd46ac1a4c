/*
 * Loads the Products table into a DataSet, edits seven rows, adds two, then writes everything back
 * row by row through one adapter. Updates match on the original name and price, so a row changed
 * elsewhere raises a concurrency error, and ContinueUpdateOnError lets the batch go on. The
 * RowUpdated handler reloads each failed row's database copy into the shared dsConflict and copies
 * new identity values into inserted rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ManuelleAktualisierung
{
	class Program
	{
		/// <summary>
		/// Shared with da_RowUpdated: each failed row is filled into the same table, so rows from
		/// several conflicts accumulate here.
		/// </summary>
		static DataSet dsConflict = new DataSet();
		static SqlDataAdapter daConflict = new SqlDataAdapter();
		static SqlConnection con = new SqlConnection();

		static void Main(string[] args)
		{
			/***
			 * DataSet mit AutoIncrement-Konzept füllen und zeilenweise aktualisieren
			 * Konflikte erkennen und manuell aktualisieren
			 ***/
			// Datenbankverbindung Northwind, wird für SqlDataAdapter und SqlConnection benötigt
			con.ConnectionString = @"Data Source=.\sqlexpress;Database=Northwind;Integrated Security=true";
			// Command zum Ausführen des SQL-Statements
			SqlCommand selectCmd = new SqlCommand();
			selectCmd.CommandText = "SELECT ProductID, ProductName, Unitprice, UnitsInStock, Discontinued FROM Products";
			selectCmd.Connection = con;
			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(selectCmd);
			// The builder supplies the INSERT command; its UPDATE is replaced on the next line.
			SqlCommandBuilder cmdBuild = new SqlCommandBuilder(da);
			// Dem SqlDataAdapater updateCommand zuweisen ( nötig bei Primärschlüssel gleich AutoIncrement ) 
			da.UpdateCommand = CreateUpdateCommand(con);
			da.FillSchema(ds, SchemaType.Source);
			// Negative seed and step give new rows the IDs -1 and -2, which cannot clash with
			// positive database IDs: Suppenhuhn gets -1, Aachener Printe -2.
			ds.Tables[0].Columns[0].AutoIncrementSeed = -1;
			ds.Tables[0].Columns[0].AutoIncrementStep = -1;
			da.Fill(ds);
			// ChangeDataRows: Werte im Datensatz verändern.
			ChangeDataRows(ds);
			// AddDataRows: Datensätze im Datensatz hinzufügen.
			AddDataRows(ds);
			// Test mit Manipulation der Datenbank von außen.			
			Console.Write("Konflikt simulieren ...");
			// Pause so the database can be changed from outside, producing the conflicts the
			// update should detect.
			Console.ReadLine();
			// FillSchema marked the identity column read-only; without this, writing the server ID
			// in da_RowUpdated would throw.
			ds.Tables[0].Columns["ProductID"].ReadOnly = false;
			// Aktualisierung des Datensatzes in die Datenbank
			da.ContinueUpdateOnError = true;
			da.RowUpdated += new SqlRowUpdatedEventHandler(da_RowUpdated);
			da.Update(ds);
			// Datensatz der Datenbank zur Kontrolle anzeigen.
			if (dsConflict.Tables.Count > 0)
			{
				Console.WriteLine("\n{0,-5}{1,-35}{2,-12}{3}",
						  "ID", "ProductName", "UnitPrice", "UnitsInStock");
				Console.WriteLine(new string('-', 65));
				foreach (DataRow _dr in dsConflict.Tables[0].Rows)
				{
					Console.WriteLine("{0,-5}{1,-35}{2,-12}{3}",
							  _dr["ProductID"], _dr["ProductName"],
							  _dr["UnitPrice"], _dr["UnitsInStock"]);
				}
			}
			foreach (DataRow _dr in ds.Tables[0].Rows)
			{
				Console.WriteLine("{0,-5}{1}", _dr["ProductID"], _dr["ProductName"]);
			}
			Console.ReadLine();
		}

		/// <summary>
		/// On error, fetches the row's current database state by ID: one record means a key clash
		/// or a concurrent edit, none means the row is gone.
		/// </summary>
		static void da_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
		{
			if (e.Status == UpdateStatus.ErrorsOccurred)
			{
				SqlCommand cmd = new SqlCommand();
				string selectString = "SELECT ProductID, ProductName, UnitPrice, UnitsInStock FROM Products WHERE ProductID = @ProductID";
				cmd.Connection = con;
				cmd.CommandText = selectString;
				cmd.Parameters.AddWithValue("@ProductID", e.Row["ProductID"]);
				daConflict.SelectCommand = cmd;
				int records = daConflict.Fill(dsConflict);
				// Exact type comparison, so a subclass of either exception matches no branch.
				if (e.Errors.GetType() == typeof(SqlException))
				{
					if (records == 1) Console.WriteLine("Der PS existiert bereits.");
				}
				else if (e.Errors.GetType() == typeof(DBConcurrencyException))
				{
					if (records == 1)
						Console.WriteLine("Ein anderer User hat den Datensatz geändert.");
					else
						Console.WriteLine("Datensatz existiert nicht in der Datenbank.");
				}
			}
			else
				if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
				{
					SqlCommand cmd = new SqlCommand();
					// After a successful insert, reads the generated identity through an output
					// parameter and overwrites the negative placeholder ID.
					cmd.CommandText = "SELECT @ProductID = @@IDENTITY";
					cmd.Connection = con;
					SqlParameter p = cmd.Parameters.Add("@ProductID", SqlDbType.Int);
					p.Direction = ParameterDirection.Output;
					cmd.ExecuteNonQuery();
					e.Row["ProductID"] = cmd.Parameters["@ProductID"].Value;
				}

		}

		static SqlCommand CreateUpdateCommand(SqlConnection con)
		{
			string sql = "UPDATE Products SET ProductName=@p1, " +
						 "UnitPrice=@p2, UnitsInStock=@p3 " +
						 "WHERE ProductID=@p4 " +
						 "AND ProductName= @p5 " +
						 "AND UnitPrice=@p6";

			SqlCommand updateCmd = new SqlCommand(sql, con);
			updateCmd.Parameters.Add("@p1", SqlDbType.VarChar,
									 40, "ProductName");
			updateCmd.Parameters.Add("@p2", SqlDbType.Money, 8, "UnitPrice");
			updateCmd.Parameters.Add("@p3", SqlDbType.SmallInt,
									 2, "UnitsInStock");
			updateCmd.Parameters.Add("@p4", SqlDbType.Int, 4, "ProductID");
			SqlParameter p = updateCmd.Parameters.Add("@p5",
				SqlDbType.VarChar, 40, "ProductName");
			p.SourceVersion = DataRowVersion.Original;
			p = updateCmd.Parameters.Add("@p6", SqlDbType.Money, 8, "UnitPrice");
			p.SourceVersion = DataRowVersion.Original;
			return updateCmd;
		}

		/// <summary>
		/// Methode zum Ändern von Werten im DataSet.
		/// </summary>
		/// <param name="ds">Namentlicher Datensatz.</param>
		static void ChangeDataRows(DataSet ds)
		{
			ds.Tables[0].Rows[0]["ProductName"] = "Pfeffer";
			// Column lookup falls back to a case-insensitive match, so Productname finds
			// ProductName; the table needs at least seven rows.
			ds.Tables[0].Rows[1]["Productname"] = "Salz";
			ds.Tables[0].Rows[2]["Productname"] = "Banane";
			ds.Tables[0].Rows[3]["Productname"] = "Orange";
			ds.Tables[0].Rows[4]["Productname"] = "Mango";
			ds.Tables[0].Rows[5]["UnitsInStock"] = 125;
			ds.Tables[0].Rows[6]["UnitsInStock"] = 55;
		}

		/// <summary>
		/// Methode zum Hinzufügen von Datensätzen in das DataSet.
		/// </summary>
		/// <param name="ds">Namentlicher Datensatz.</param>
		static void AddDataRows(DataSet ds)
		{
			// ProductID comes from the AutoIncrement column, while UnitPrice and UnitsInStock stay
			// DBNull.
			DataRow dr = ds.Tables[0].NewRow();
			dr["Productname"] = "Suppenhuhn";
			dr["Discontinued"] = 0;
			ds.Tables[0].Rows.Add(dr);

			DataRow dr2 = ds.Tables[0].NewRow();
			dr2["Productname"] = "Aachener Printe";
			dr2["Discontinued"] = 0;
			ds.Tables[0].Rows.Add(dr2);
		}
	}
}
