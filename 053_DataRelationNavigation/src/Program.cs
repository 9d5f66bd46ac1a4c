/*
 * Loads orders, order details and products from a local Northwind database into one DataSet in a
 * single batch query, then prints each order number followed by the names of the products in its
 * details. Order details sits between the other two tables, as a child of orders by OrderID and a
 * child of products by ProductID. Both relations can only be added after Fill, because the tables
 * and columns exist only from then on.
 */
using System;

using System.Data.SqlClient;
using System.Data;

namespace DataRelationNavigation
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = "Data Source=.\\sqlexpress;Initial Catalog=Northwind;Integrated Security=SSPI";

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = "SELECT * FROM Orders; " +
                                    "SELECT * FROM [Order Details]; " +
                                    "SELECT * FROM Products";
            DataSet myDataSet = new DataSet();
            SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
            // Fill names the batch's result sets "Table", "Table1" and "Table2" in query order, so
            // these mappings depend on the SELECT order above.
            myAdapter.TableMappings.Add("Table", "Bestellungen");
            myAdapter.TableMappings.Add("Table1", "Bestelldetails");
            myAdapter.TableMappings.Add("Table2", "Produkte");
            myAdapter.Fill(myDataSet);

            DataColumn parentColumn = myDataSet.Tables["Bestellungen"].Columns["OrderID"];
            DataColumn childColumn = myDataSet.Tables["Bestelldetails"].Columns["OrderID"];
            DataRelation relation = new DataRelation("Bestellungen_Bestelldetails", parentColumn, childColumn);
            // This constructor also creates constraints, so adding the relation throws if any
            // detail row's OrderID has no matching order.
            myDataSet.Relations.Add(relation);

            parentColumn = myDataSet.Tables["Produkte"].Columns["ProductID"];
            childColumn = myDataSet.Tables["Bestelldetails"].Columns["ProductID"];
            relation = new DataRelation("Produkte_Bestelldetails", parentColumn, childColumn);
            myDataSet.Relations.Add(relation);

            foreach (DataRow myOrders in myDataSet.Tables["Bestellungen"].Rows)
            {
                Console.WriteLine("Bestellnummer: {0}", myOrders["OrderID"]);
                DataRow[] myChildRows = myOrders.GetChildRows(myDataSet.Relations["Bestellungen_Bestelldetails"]);
                for (int i = 0; i < myChildRows.Length; i++)
                {
                    DataRow childRow = myChildRows[i];
                    // Each detail row has exactly one product parent through ProductID, so this
                    // hops from the detail row to its product name.
                    DataRow parentRow = childRow.GetParentRow(myDataSet.Relations["Produkte_Bestelldetails"]);
                    Console.WriteLine("Artikel: {0}",
                        parentRow["ProductName"]);
                }
                Console.WriteLine(new string('-', 40));
            }
            // Waits for Enter so the console window stays open.
            Console.ReadLine();
        }
    }
}
