/*
 * Loads the Northwind Products table into a DataSet, edits and adds rows offline, then writes the
 * changes back through a SqlDataAdapter. The update uses optimistic concurrency. A pause before
 * the update lets the user change the same rows in the database from elsewhere. Failed rows are
 * then listed with their RowError.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ManuelleAktualisierung
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = @"Data Source=.\sqlexpress;Database=Northwind;Integrated Security=true";

            SqlCommand sel = new SqlCommand();
            sel.CommandText = "SELECT ProductID, ProductName, Unitprice, UnitsInStock, Discontinued FROM Products";
            sel.Connection = con;

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(sel);
            // The builder supplies the INSERT and DELETE commands. The UPDATE command set on the
            // next line is used in place of a generated one.
            SqlCommandBuilder cmdbld = new SqlCommandBuilder(da);
            da.UpdateCommand = CreateUpdateCommand(con);
            // FillSchema must run before Fill so that the key and auto-increment settings exist
            // before the seed is changed and rows are loaded.
            da.FillSchema(ds, SchemaType.Source);
            // A seed and step of -1 give the added rows the temporary IDs -1 and -2, which cannot
            // clash with existing positive ProductIDs.
            ds.Tables[0].Columns[0].AutoIncrementSeed = -1;
            ds.Tables[0].Columns[0].AutoIncrementStep = -1;
            da.Fill(ds);
            

            ChangeDataRows(ds);
            AddDataRows(ds);

            Console.Write("Konflikt simulieren ..."); Console.ReadLine();
            // A conflicting row gets a RowError instead of throwing, and the remaining rows are
            // still sent.
            da.ContinueUpdateOnError = true;
            da.Update(ds);

            if (ds.HasErrors)
            {
                string header = "Folgende Zeilen konnten nicht aktualisiert werden:";
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (row.HasErrors)
                    {
                        Console.WriteLine(header);
                        Console.WriteLine("ID: {0}, Fehler: {1}", row["ProductID"], row.RowError);
                    }
                }
            }
            else
                Console.WriteLine("Die Aktualisierung war erfolgreich.");
            Console.ReadLine();
        }

        private static SqlCommand CreateUpdateCommand(SqlConnection con)
        {
            // The WHERE clause matches the original ProductName and UnitPrice. If either was
            // changed in the database since the load, no row is affected and the row is marked as
            // a conflict. A change to UnitsInStock alone is simply overwritten.
            string cmdText = "UPDATE Products SET ProductName=@p1, UnitPrice=@p2, UnitsInStock=@p3 " + 
                             "WHERE ProductID=@p4 AND ProductName= @p5 AND UnitPrice=@p6";
            SqlCommand upd = new SqlCommand(cmdText, con);

            upd.Parameters.Add("@p1", SqlDbType.VarChar, 40, "ProductName");
            upd.Parameters.Add("@p2", SqlDbType.Money, 8, "UnitPrice");
            upd.Parameters.Add("@p3", SqlDbType.SmallInt, 2, "UnitsInStock");
            upd.Parameters.Add("@p4", SqlDbType.Int, 4, "ProductID");

            SqlParameter prm = upd.Parameters.Add("@p5", SqlDbType.VarChar, 40, "ProductName");
            // Original makes @p5 and @p6 carry the values as loaded, while @p1 and @p2 carry the
            // edited ones.
            prm.SourceVersion = DataRowVersion.Original;
            prm = upd.Parameters.Add("@p6", SqlDbType.Money, 8, "UnitPrice");
            prm.SourceVersion = DataRowVersion.Original;

            return upd;
        }

        private static void ChangeDataRows(DataSet ds)
        {
            // At least seven rows must have been loaded. The lookup by "Productname" still finds
            // the ProductName column because it is not case-sensitive.
            ds.Tables[0].Rows[0]["ProductName"] = "Pfeffer";
            ds.Tables[0].Rows[1]["Productname"] = "Salz";
            ds.Tables[0].Rows[2]["Productname"] = "Banane";
            ds.Tables[0].Rows[3]["Productname"] = "Orange";
            ds.Tables[0].Rows[4]["Productname"] = "Mango";
            ds.Tables[0].Rows[5]["UnitsInStock"] = 125;
            ds.Tables[0].Rows[6]["UnitsInStock"] = 55;
        }

        private static void AddDataRows(DataSet ds)
        {
            // Rows added here are in the Added state and go through the builder's INSERT.
            DataRow newrow = ds.Tables[0].NewRow();
            newrow["Productname"] = "Suppenhuhn";
            newrow["Discontinued"] = 0;
            ds.Tables[0].Rows.Add(newrow);

            newrow = ds.Tables[0].NewRow();
            newrow["Productname"] = "Aachener Printe";
            newrow["Discontinued"] = 0;
            ds.Tables[0].Rows.Add(newrow);
        }
    }
}
