using System;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

using System.Data.Common;
using System.Data.Entity.Core.EntityClient;

using System.Data.SqlClient;

namespace ConsoleApplication {
    class Program {
        static void Main(string[] args) {

            // Only this listing runs; to try another, call it here instead.
            Listing_38_1();

            // Waits for Enter so the console window stays open after the output.
            Console.ReadLine();
        }

        #region Listing 38.1

        /// <summary>
        /// ToTraceString only shows the SQL without running it; the query executes when the foreach
        /// enumerates the set.
        /// </summary>
        static void Listing_38_1() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Datenabfrage...
                ObjectSet<Product> ds = context.Products;

                // Der von LINQ-to-Objects generierte Datenbankabfragebefehl mit Hilfe der Methode ToTraceString()
                Console.WriteLine(ds.ToTraceString());

                // ... und anschließendes Einlesen der zurückgelieferten
                // Datensätze der Table "Products"
                foreach (Product prod in ds)
                    Console.WriteLine("{0,-5}{1}", prod.ProductID, prod.ProductName);
            }
        }

        #endregion

        #region Listing 38.2

        static void Listing_38_2() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // die Datensätze der Table "Products" stehen über die
                // Methode Products des Objektes context zur Verfügung
                ObjectSet<Product> ds = context.Products;

                // anwenden der LINQ-to-Objects Operatoren
                var query = from prod in ds
                            where prod.UnitPrice >= 50
                            select new {
                                // The projection selects only these three columns, and the
                                // anonymous results are not entities tracked by the context.
                                prod.ProductID,
                                prod.ProductName,
                                prod.UnitPrice
                            };

                // anschließendes Auslesen der zurückgelieferten Datensätze
                foreach (var list in query)
                    Console.WriteLine("{0,-5}{1,-35}{2}", list.ProductID, list.ProductName, list.UnitPrice);
            }
        }

        #endregion

        #region Listing 38.3

        /// <summary>
        /// SingleOrDefault returns null when no product has this ID and throws if more than one
        /// matches.
        /// </summary>
        static void Listing_38_3() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Auswählen von Datensätzen aus der Table "Products"...
                Product product = (from p in context.Products
                                    where p.ProductID == 22
                                    select p).SingleOrDefault();

                // ... und Ausgabe des Datensatzfeldes "ProductName"
                if (product != null)
                    Console.WriteLine("{0,-20}", product.ProductName);
                else
                    Console.WriteLine("Kein entsprechendes Element gefunden.");
            }
        }

        #endregion

        #region Listing 38.4

        static void Listing_38_4() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Wunsch-Records des Benutzers einlesen
                Console.Write("Wie viele DS überspringen?");
                // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for a
                // null line at end of input.
                int überspringe = Convert.ToInt32(Console.ReadLine());
                Console.Write("Wie viele DS anzeigen?");
                int anzeige = Convert.ToInt32(Console.ReadLine());

                // Auswahl der über die Methoden Skip() und Take()
                // entsprechenden Datensätze der Table "Products"...
                IQueryable<Product> query = (from prod in context.Products
                                             orderby prod.ProductID
                                             select prod).Skip(überspringe).Take(anzeige);

                // The orderby is required because Entity Framework only accepts Skip on sorted
                // input, and it keeps pages stable; skipping 10 and showing 5 returns the products
                // at positions 11 to 15 by ProductID.
                foreach (Product prod in query)
                    Console.WriteLine("{0,-4}{1}", prod.ProductID, prod.ProductName);
            }
        }

        #endregion

        #region Listing 38.5

        static void Listing_38_5() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Datenabfrage
                ObjectSet<Product> query = context.Products;

                // Datensätze der Table "Products" mit dem Einzelpreis < 10 einlesen
                // Ausgabe des Datensatzfeldes "ProductName"
                var list = (from p in query
                            where p.UnitPrice < 10
                            select p).ToList();

                // ToList() runs the query at once, so the loop walks an in-memory list and does
                // not hit the database again.
                foreach (Product prod in list)
                    Console.WriteLine("{0,-35}{1}", prod.ProductName, prod.UnitPrice);
            }
        }

        #endregion

        #region Listing 38.6

        static void Listing_38_6() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // die Datensätze der Table "Products" stehen über die
                // Methode Products des Objektes context zur Verfügung
                ObjectSet<Product> ds = context.Products;


                // anwenden der LINQ-to-Objects Operatoren
                var query = from prod in ds
                            select new {
                                // The navigation property is turned into a join in the same SQL
                                // statement, so no extra query runs per product.
                                prod.ProductName,
                                prod.Category.CategoryName
                            };

                // anschließendes Auslesen der zurückgelieferten Datensätze
                foreach (var list in query)
                    Console.WriteLine("{0,-35}{1}", list.ProductName, list.CategoryName);
            }
        }

        #endregion

        #region Listing 38.7

        static void Listing_38_7() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Verwendung der Operatoren OrderBy() und ThenBy()
                var query = from prod in context.Products
                            orderby prod.Category.CategoryName, prod.ProductName
                            select new { prod.ProductName, prod.Category.CategoryName };

                // Rows are sorted by category name and then product name, and the output prints
                // the category first even though the projection lists it second.
                foreach (var list in query)
                    Console.WriteLine("{0,-35}{1}", list.CategoryName, list.ProductName);
            }
        }

        #endregion

        #region Listing 38.8

        static void Listing_38_8() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories"
                var query1 = from cat in context.Categories
                             where cat.CategoryID == 1 || cat.CategoryID == 8
                             select cat;

                // query2 builds on query1 and nothing runs until the foreach; the Products of each
                // category are loaded as part of the same query.
                var query2 = from cat in query1
                             select new { cat.CategoryName, Artikel = cat.Products };

                foreach (var list in query2) {
                    Console.WriteLine("{0}", list.CategoryName);

                    foreach (Product produkt in list.Artikel)
                        Console.WriteLine("... {0}", produkt.ProductName);

                    Console.WriteLine();
                }
            }
        }

        #endregion

        #region Listing 38.9

        static void Listing_38_9() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories"
                var query = from cat in context.Categories
                            where cat.CategoryID == 1 || cat.CategoryID == 8
                            select new { cat.CategoryName,
                                         Artikel = from prod in cat.Products
                                                   where prod.UnitPrice < 25
                                                   select new { prod.ProductName, prod.UnitPrice } };

                // The price filter applies per category, so a category without any product under
                // 25 is still printed with no lines beneath it.
                foreach (var list in query) {
                    Console.WriteLine(list.CategoryName);

                    foreach (var artikel in list.Artikel)
                        Console.WriteLine("...{0,-35}{1}", artikel.ProductName, artikel.UnitPrice);
                }
            }
        }

        #endregion

        #region Listing 38.10

        static void Listing_38_10() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories"
                ObjectSet<Category> cats = context.Categories;

                // Wiederholung mit der Any()-Methode unter Einsatz des Objektes Products
                var query2 = from cat in cats
                             where cat.Products.Any(prod => prod.SupplierID == 1)
                             select cat;

                // Any() becomes an existence test, so each category is listed once even when
                // several of its products come from supplier 1.
                foreach (Category cat in query2)
                    Console.WriteLine(cat.CategoryName);
            }
        }

        #endregion

        #region Listing 38.11

        static void Listing_38_11() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories"
                ObjectSet<Category> cats = context.Categories;

                // Besorgung der Anzahl der Produkte der einzelnen Produktkategorien
                // unter Verwendung des Objektes Products
                var query3 = from cat in cats
                             select new { cat.CategoryName,
                                          Count = cat.Products.Count() };

                // The count is computed in the database, and a category without products shows 0.
                foreach (var cat in query3)
                    Console.WriteLine("{0,-15}  {1}", cat.CategoryName, cat.Count);
            }
        }

        #endregion

        #region Listing 38.12

        static void Listing_38_12() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Einlesen des Produktnamens und des Preises der Produkte mit dem höchsten Preis
                var produkte = from prod in context.Products
                               where prod.UnitPrice == context.Products.Max(p => p.UnitPrice)
                               select new { prod.ProductName, prod.UnitPrice };

                // The maximum is a subquery; when several products share the highest price, all of
                // them are printed.
                foreach (var p in produkte)
                    Console.WriteLine("{0}, {1}", p.ProductName, p.UnitPrice);
            }
        }

        #endregion

        #region Listing 38.13

        static void Listing_38_13() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories" und "Products"
                ObjectSet<Category> categories = context.Categories;
                // This is an inner join, so categories without products and products without a
                // category do not appear.
                ObjectSet<Product> products = context.Products;

                // Zusammenführen der Tabellen "Categories" und "Products"...
                var query = from cat in categories
                            join prod in products on cat.CategoryID equals prod.CategoryID
                            orderby cat.CategoryName
                            select new { cat.CategoryName, prod.ProductName };

                // ... anschließendes Einlesen der resultierenden Records
                foreach (var result in query)
                    Console.WriteLine("{0}...{1}", result.CategoryName, result.ProductName);
            }
        }

        #endregion

        #region Listing 38.14

        static void Listing_38_14() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories" und "Products"
                ObjectSet<Category> categories = context.Categories;
                // The group join followed by DefaultIfEmpty() forms a left outer join, so a
                // category without products yields one row where p is null and ProdName prints
                // empty.
                ObjectSet<Product> products = context.Products;

                // Zusammenführen der Tabellen "Categories" und "Products"...
                var query = from cat in categories
                            join prod in products on cat.CategoryID equals prod.CategoryID into listProd

                            // ...und Verwendung des Methodenaufrufs DefaultIfEmpty(), um
                            // auch die Kategorien ohne einen zugeordneten Artikel ausweisen zu können
                            from p in listProd.DefaultIfEmpty()

                            select new { CatName = cat.CategoryName,
                                         ProdName = p.ProductName };

                // ... anschließendes Einlesen der resultierenden Records
                foreach (var result in query)
                    Console.WriteLine("{0,-15} ... {1}", result.CatName, result.ProdName);
            }
        }

        #endregion

        #region Listing 38.15

        static void Listing_38_15() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories" und "Products"
                ObjectSet<Product> products = context.Products;
                // This is the mirrored left join; every product appears once, and here p stands
                // for the matching category, which can be missing.
                ObjectSet<Category> categories = context.Categories;

                // Zusammenführen der Tabellen "Products" und "Categories"...
                var query = from prod in products
                            join cat in categories on prod.CategoryID equals cat.CategoryID into listProd
                            from p in listProd.DefaultIfEmpty()

                            select new {
                                CatName = p.CategoryName,
                                ProdName = prod.ProductName
                            };

                // ... anschließendes Einlesen der resultierenden Records
                foreach (var result in query)
                    Console.WriteLine("{0,-35}{1}", result.ProdName, result.CatName);
            }
        }

        #endregion

        #region Listing 38.16

        static void Listing_38_16() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Products"
                ObjectSet<Product> products = context.Products;

                // Auswählen des Artikelnamens und des Namens der Produktkategorie unter Einsatz
                // der Navigationseigenschaft Category des Objekts products
                var query = from prod in products
                            select new {
                                // Projecting the Category entity fetches it in the same query as
                                // the product instead of loading it later.
                                prod = prod,
                                Kategorie = prod.Category
                            };

                // Einlesen der Ergebnisse ...
                foreach (var result in query)

                    // ... und Ausgabe
                    Console.WriteLine("{0,-35}{1}", result.prod.ProductName, result.Kategorie.CategoryName);
            }
        }

        #endregion

        #region Listing 38.17

        /// <summary>
        /// Touching result.Category below triggers lazy loading while the product reader is still
        /// open, so each load is a second active command on the same connection, which needs
        /// multiple active result sets.
        /// </summary>
        static void Listing_38_17() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Products"
                ObjectSet<Product> products = context.Products;

                // Durchlaufen der Datensätze und anschließendes Einlesen
                // der Feldinhalte "ProductName" und "CategoryName"
                foreach (Product result in products)

                    // ... und Ausgabe
                    Console.WriteLine("{0,-35}{1}", result.ProductName, result.Category.CategoryName);
            }
        }

        #endregion

        #region Listing 38.18

        /// <summary>
        /// Load() runs a query per category while the category reader is still open, so this also
        /// depends on multiple active result sets on the connection.
        /// </summary>
        static void Listing_38_18() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories"
                ObjectSet<Category> categories = context.Categories;

                // die Verzögerte Ausführung soll abgeschaltet werden
                context.ContextOptions.LazyLoadingEnabled = false;

                // Einlesen der Datensätze der Tabelle "Categories"
                var query = from cat in categories
                            select cat;

                // Die Datensätze der Tabelle "Categories" durchlaufen...
                foreach (Category cat in query) {
                    // ... und die Datensätze der Tabelle "Products" explizit laden
                    cat.Products.Load();

                    // Lazy loading is off, so without the Load() call above the Products
                    // collection would stay empty and the count would be 0.
                    Console.WriteLine("{0,-20} 'Anzahl: {1}", cat.CategoryName, cat.Products.Count);
                }
            }
        }

        #endregion

        #region Listing 38.19

        static void Listing_38_19() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Tabelle "Categories"
                ObjectSet<Category> categories = context.Categories;

                // die verzögerte Ausführung soll abgeschaltet werden
                context.ContextOptions.LazyLoadingEnabled = false;

                var query = from cat in categories
                            select cat;

                // Die Datensätze der Tabelle "Categories" durchlaufen...
                foreach (Category cat in query) {
                    Console.WriteLine(cat.CategoryName);

                    // ... und die Produktkategorie den entsprechenden Datensatz ("Beverages") der Table "Categories"
                    if (cat.CategoryName == "Beverages") {

                        // expliziter Aufruf zum Laden der Produktkategorien
                        cat.Products.Load();
                        // Only Beverages gets its products loaded; Count() here counts the loaded
                        // collection in memory, and every other category keeps an empty
                        // collection.
                        Console.WriteLine("Anzahl: {0}", cat.Products.Count());
                    }

                    Console.WriteLine();
                }
            }
        }

        #endregion

        #region Listing 38.20

        static void Listing_38_20() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // The path string must match the navigation property name; the products are
                // fetched with the categories in one query, so the inner loop does not go back to
                // the database.
                ObjectQuery<Category> categories = context.Categories.Include("Products");
                var query = from cat in categories
                            select cat;

                // Durchlaufen der Datensätze von Categories...
                foreach (Category cat in query) {
                    Console.WriteLine(cat.CategoryName);

                    // ... nach dem Einlesen der verknüpften Datensätze von Products
                    foreach (Product prod in cat.Products) {
                        Console.WriteLine("  {0}", prod.ProductName);
                    }
                }
            }
        }

        #endregion

        #region Listing 38.21

        /// <summary>
        /// In Entity SQL the entity set has to be qualified with the container name, and SELECT
        /// VALUE returns whole Product entities rather than rows.
        /// </summary>
        static void Listing_38_21() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Erzeugen einer Esql-Zeichenfolge zur Besorgung aller Datensätze der Table "Products"
                // deren Preiswert über 50 liegt
                string eSQL = "SELECT VALUE p " +
                              "FROM NorthwindEntities.Products AS p " +
                              "WHERE p.UnitPrice > 50";

                // Übergabe des Strings an die Methode CreateQuery<T> der Klasse ObjectContext()
                // und Erstellung einer ObjectQuery<Product>
                ObjectQuery<Product> query = context.CreateQuery<Product>(eSQL);

                // Ausgabe der Produktnamen
                foreach (Product prod in query)
                    Console.WriteLine(prod.ProductName);
            }
        }

        #endregion

        #region Listing 38.22

        /// <summary>
        /// Without VALUE the query returns rows, so fields come back by position in the SELECT
        /// list: 0 is ProductName and 1 is UnitPrice.
        /// </summary>
        static void Listing_38_22() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Esql-Zeichenfolge zur Besorgung der Felder "ProductName" und "UnitPrice"
                // aller Datensätze der Table "Products"
                string eSQL = "SELECT p.ProductName, p.UnitPrice " +
                              "FROM NorthwindEntities.Products AS p";

                // Übergabe des Strings an den Konstruktor der ObjectQuery<DbDataRecord>
                // und Erstellung einer ObjectQuery<DbDataRecord>
                ObjectQuery<DbDataRecord> query = new ObjectQuery<DbDataRecord>(eSQL, context);

                // Ausgabe der Produktnamen
                foreach (DbDataRecord prod in query)
                    Console.WriteLine(prod.GetValue(0));
            }
        }

        #endregion

        #region Listing 38.23

        /// <summary>
        /// Entity SQL resolves container and set names without regard to case, so the lowercase
        /// names here find the same set as NorthwindEntities.Products.
        /// </summary>
        static void Listing_38_23() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung von Datensätzen, deren Feld "Discontinued" auf true gesetzt ist
                string eSQL = "SELECT VALUE p " +
                              "FROM northwindentities.products AS p " +
                              "WHERE p.Discontinued = true";


                // Übergabe des Strings an den Konstruktor der ObjectQuery<Product>
                // und Erstellung einer ObjectQuery<Product>
                ObjectQuery<Product> query = new ObjectQuery<Product>(eSQL, context);

                // Ausgabe der Produktnamen
                foreach (Product prod in query)
                    Console.WriteLine(prod.ProductName);
            }
        }

        #endregion

        #region Listing 38.24

        static void Listing_38_24() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Erzeugen einer Esql-Zeichenfolge zur Besorgung aller Datensätze der Table "Products"
                // deren Preiswert über 50 liegt
                string eSQL = "SELECT VALUE p " +
                              "FROM NorthwindEntities.Products AS p " +
                              "WHERE p.UnitPrice > @preis";

                // Übergabe des Strings an die Methode CreateQuery<T> der Klasse ObjectContext()
                // und Erstellung einer ObjectQuery<Product>
                ObjectQuery<Product> query = context.CreateQuery<Product>(eSQL);

                // Übergabe eines Parameters zum Herausfiltern der gewünschten Datensätze
                // von Product nach relevantem Einzelpreis (50)
                query.Parameters.Add(new ObjectParameter("preis", 50));

                foreach (Product prod in query)
                    Console.WriteLine("{0,-35}{1}", prod.ProductName, prod.UnitPrice);
            }
        }

        #endregion

        #region Listing 38.25

        /// <summary>
        /// EntityCommand.ExecuteReader only accepts CommandBehavior.SequentialAccess, so columns
        /// must be read in ascending order; ProductID has to be read before ProductName, and
        /// reading them in reverse throws.
        /// </summary>
        static void Listing_38_25() {

            // erzeugen einer Entitätsverbindung zu den Models...
            EntityConnection entityConnection = new EntityConnection("Name=NorthwindEntities");

            // ... anschließendes Öffnen
            entityConnection.Open();

            // Erzeugen einer Command dazu
            string eSQL = "SELECT VALUE p FROM NorthwindEntities.Products As p";

            EntityCommand entityCommand = new EntityCommand();

            entityCommand.CommandText = eSQL;
            entityCommand.Connection = entityConnection;

            // Besorgung der Datensätze von p unter Übernahme der Command und des
            // SequentialAccess
            EntityDataReader entityReader = entityCommand.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);

            while (entityReader.Read()) {
                Console.WriteLine("{0,-4}{1}", entityReader["ProductID"], entityReader["ProductName"]);
            }

            // Schließen des DataReaders ...
            entityReader.Close();

            // ... und Schließen der Entitätsverbindung
            entityConnection.Close();

            // This extra pause means the listing waits for Enter once here and again in Main.
            Console.ReadLine();
        }

        #endregion

        #region Listing 38.26

        /// <summary>
        /// The store connection bypasses the model, so the SQL goes unchanged to the database and
        /// dr[1] is simply the second column of the Products table.
        /// </summary>
        static void Listing_38_26() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Besorgung der Verbindung zum Datenmodell mit Hilfe der Methode Connection
                // des ObjectContext-Objektes ... und Umwandlung in eine EntityConnection
                EntityConnection ec = context.Connection as EntityConnection;

                // Besorgung der StoreConnection mit Hilfe der Methode StoreConnection...
                DbConnection conn = ec.StoreConnection;

                // ... und Öffnen der StoreConnection
                conn.Open();

                // Ausgabe der Verbindungszeichenfolge
                Console.WriteLine("Verbindungszeichenfolge:");
                Console.WriteLine(conn.ConnectionString + "\n");

                // Erzeugen eines Befehls...
                DbCommand cmd = conn.CreateCommand();

                // ... und Übergabe des SQL-Strings
                cmd.CommandText = "SELECT * FROM Products";

                // Ausführung (ADO.NET-Style) des Befehls
                DbDataReader dr = cmd.ExecuteReader();

                // Durchlaufen des Readers...
                while (dr.Read()) {

                    // ... und Ausgabe des zweiten Feldes ("ProductName")
                    Console.WriteLine(dr[1]);
                }
            }
        }

        #endregion

        #region Listing 38.27

        /// <summary>
        /// "it" is the implicit alias of the query builder methods, Entity SQL identifiers ignore
        /// case so "Unitprice" still matches UnitPrice, and the ObjectParameter names are given
        /// without the @ used in the text.
        /// </summary>
        static void Listing_38_27() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Einlesen der Preise..
                Console.Write("Preise ab: ");
                // Convert.ToDecimal parses with the current culture, so whether "12,5" or "12.5"
                // means twelve and a half depends on the machine settings.
                decimal preis = Convert.ToDecimal(Console.ReadLine());

                // ... und der Kategorie-ID
                Console.Write("Kategorie-ID: ");
                int kategorie = Convert.ToInt32(Console.ReadLine());

                // Verwenden der Erweiterungsmethoden Where() und Select() - angewandt auf
                // die Datensätze der Tabelle Products (context.Products)
                ObjectQuery<DbDataRecord> query = context.Products.Where("it.Unitprice > @price AND it.CategoryID==@cat",
                                                                          new ObjectParameter("price", preis),
                                                                          new ObjectParameter("cat", kategorie)).
                                                                   Select("it.ProductName, it.UnitPrice");

                // Ausgabe der Datensätze
                foreach (DbDataRecord result in query)
                    Console.WriteLine("{0,-35}{1}", result.GetValue(0), result.GetValue(1));
            }
        }

        #endregion

        #region Listing 38.28

        /// <summary>
        /// ExecuteStoreQuery sends native SQL, so the SqlParameter name keeps its @, and the
        /// columns returned are mapped onto Product properties by name.
        /// </summary>
        static void Listing_38_28() {
            using (NorthwindEntities context = new NorthwindEntities()) {

                // Einlesen des Preises
                Console.Write("Preise ab ... ");
                decimal preis = Convert.ToDecimal(Console.ReadLine());

                // Übergabe des SQL-Statements und des SQL-Parameters unter
                // Verwendung der Methode ExecuteStoreQuery<T>
                ObjectResult<Product> query = context.ExecuteStoreQuery<Product>("SELECT * FROM Products WHERE UnitPrice > @price",
                                                                                 new SqlParameter("@price", preis));

                // Ausgabe mit Hilfe einer foreach-Schleife
                foreach (Product prod in query)
                    Console.WriteLine(prod.ProductName);
            }
        }

        #endregion
    }
}
