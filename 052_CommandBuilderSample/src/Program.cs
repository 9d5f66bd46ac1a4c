/*
 * Reads the Products table into a DataSet, adds one new product and raises the stock of the row
 * named Tofu in memory, then writes both changes back through commands generated by
 * SqlCommandBuilder and prints how many rows were affected.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CommandBuilderSample
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection connection = new SqlConnection();            
            connection.ConnectionString = "Data Source=.\\sqlexpress;database=Northwind;Integrated Security=true";

            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            command.CommandText = "SELECT ProductID, ProductName, UnitsInStock, Discontinued FROM Products";

            DataSet dataSet = new DataSet();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
            dataAdapter.FillSchema(dataSet, SchemaType.Source);
            // With seed and step of -1, new rows get ProductID -1, then -2, so they cannot collide
            // with the positive keys loaded from the database.
            dataSet.Tables[0].Columns["ProductID"].AutoIncrementSeed = -1;
            dataSet.Tables[0].Columns["ProductID"].AutoIncrementStep = -1;

            dataAdapter.Fill(dataSet);

            DataRow dataRow = dataSet.Tables[0].NewRow();
            dataRow["ProductName"] = "Camembert";
            dataRow["UnitsInStock"] = 100;
            dataRow["Discontinued"] = false;
            dataSet.Tables[0].Rows.Add(dataRow);

            // Zero or several matches skip the edit.
            DataRow[] dataRows = dataSet.Tables[0].Select("ProductName='Tofu'");

            if (dataRows.Length == 1)
            {
                dataRows[0].BeginEdit();
                dataRows[0]["UnitsInStock"] = 1000;
                dataRows[0].EndEdit();
            }
            else
            {
                Console.WriteLine("Datenzeile 'Tofu' nicht gefunden.");
            }

            // The builder derives INSERT and UPDATE statements from the adapter's SELECT, which
            // includes the key column ProductID.
            SqlCommandBuilder commandBuilder = new SqlCommandBuilder(dataAdapter);

            // Only Added or Modified rows are sent, so this returns 2 when Tofu was found,
            // otherwise 1.
            int returnValue = dataAdapter.Update(dataSet);

            Console.WriteLine("{0} Datenzeilen aktualisiert", returnValue);

            Console.ReadLine();
        }
    }
}
