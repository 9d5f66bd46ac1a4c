using System.Collections.Generic;

namespace NorthwindPOCOS
{
    /// <summary>
    /// Plain classes of the NorthwindEntities model (Northwind.csdl). All members are virtual, so
    /// the context makes change-tracking proxies that fix up both ends of a relationship.
    /// </summary>
    public class Category
    {
        public virtual int CategoryID { get; set; }
        public virtual string CategoryName { get; set; }
        public virtual ICollection<Product> Products { get; set; }
    }

    public class Product
    {
        public virtual int ProductID { get; set; }
        public virtual string ProductName { get; set; }
        public virtual int? SupplierID { get; set; }
        public virtual int? CategoryID { get; set; }
        public virtual decimal? UnitPrice { get; set; }
        public virtual bool Discontinued { get; set; }
        public virtual Category Category { get; set; }
    }
}
