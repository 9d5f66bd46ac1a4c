/*
 * Loads category 1 with its products, adds a new unsaved product to it and prints the category
 * name reached back through the product; the context is disposed before the program waits for
 * Enter.
 */
using System;
using System.Linq;
using NorthwindPOCOS;

namespace TestApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var _ctx = new NorthwindContext())
            {
                // First throws if no category has ID 1; Include fetches that category's products
                // in the same query.
                Category cat = _ctx.Categories.Include("Products")
                    .Select(c => c)
                    .First(c => c.CategoryID == 1);
                var product = new Product();
                product.ProductName = "Gurke";
                product.Discontinued = false;
                // SaveChanges is never called, so the new product is not written to the database.
                cat.Products.Add(product);
                Console.WriteLine(product.Category.CategoryName);
            }
            Console.ReadLine();
        }
    }
}
