/*
 * Exposes Northwind categories and products as queryable Entity Framework object sets, opening the
 * connection named NorthwindEntities and using NorthwindEntities as the default container name.
 */
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using NorthwindPOCOS;

namespace TestApplication
{
    public class NorthwindContext : ObjectContext
    {
        private readonly ObjectSet<Category> _categories;
        private readonly ObjectSet<Product> _products;

        /// <summary>
        /// Both sets are created once, after the base constructor has set up the connection, so
        /// each property read returns the same set bound to this context.
        /// </summary>
        public NorthwindContext()
            : base("name=NorthwindEntities", "NorthwindEntities") {
                _categories = CreateObjectSet<Category>();
                _products = CreateObjectSet<Product>();
        }

        public ObjectSet<Category> Categories {
            get { return _categories; }
        }

        public ObjectSet<Product> Products {
            get { return _products; }
        }
    }
}
