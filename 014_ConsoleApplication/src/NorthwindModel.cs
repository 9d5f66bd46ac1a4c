/*
 * Maps Northwind products and categories onto Entity Framework's ObjectContext API.
 * NorthwindEntities exposes one ObjectSet per entity set, and Product and Category are
 * EntityObject classes whose attributes bind them to the NorthwindModel conceptual model. Every
 * scalar setter reports the change around its assignment, so the context's change tracker sees
 * both the old and the new value. The assembly-level EdmRelationship declares
 * FK_Products_Categories, with zero or one category to many products. Both navigation sides reach
 * that relationship through the RelationshipManager by its name and role names, so those strings
 * must agree with the attribute.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

[assembly: EdmSchema]
[assembly: EdmRelationship("NorthwindModel", "FK_Products_Categories", "Categories", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(ConsoleApplication.Category), "Products", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(ConsoleApplication.Product), true)]

namespace ConsoleApplication {
    /// <summary>
    /// Context of the NorthwindEntities model (Northwind.csdl), as the Entity Framework designer
    /// generates it; lazy loading is on, as the model says.
    /// </summary>
    public partial class NorthwindEntities : ObjectContext {
        /// <summary>
        /// These cached sets stay null until the matching property is first read, and are then
        /// reused for the life of the context.
        /// </summary>
        private ObjectSet<Product> _products;
        private ObjectSet<Category> _categories;

        public NorthwindEntities()
            : base("name=NorthwindEntities", "NorthwindEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<Product> Products {
            // The first read creates the set for entity set Products in the default container, and
            // later reads return that same instance.
            get { return _products ?? (_products = base.CreateObjectSet<Product>("Products")); }
        }

        public ObjectSet<Category> Categories {
            get { return _categories ?? (_categories = base.CreateObjectSet<Category>("Categories")); }
        }
    }

    [EdmEntityType(NamespaceName = "NorthwindModel", Name = "Product")]
    [Serializable]
    public partial class Product : EntityObject {
        private int _ProductID;
        private string _ProductName;
        private int? _SupplierID;
        private int? _CategoryID;
        private decimal? _UnitPrice;
        private bool _Discontinued;

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ProductID {
            get { return _ProductID; }
            // ReportPropertyChanging must run before the field is overwritten and
            // ReportPropertyChanged after it, so the context records the original value before it
            // is lost.
            set { ReportPropertyChanging("ProductID"); _ProductID = value; ReportPropertyChanged("ProductID"); }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string ProductName {
            get { return _ProductName; }
            set { ReportPropertyChanging("ProductName"); _ProductName = value; ReportPropertyChanged("ProductName"); }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? SupplierID {
            get { return _SupplierID; }
            set { ReportPropertyChanging("SupplierID"); _SupplierID = value; ReportPropertyChanged("SupplierID"); }
        }

        /// <summary>
        /// This is nullable to match the ZeroOrOne end of the relationship, so a product whose
        /// CategoryID is null has no category.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? CategoryID {
            get { return _CategoryID; }
            set { ReportPropertyChanging("CategoryID"); _CategoryID = value; ReportPropertyChanged("CategoryID"); }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? UnitPrice {
            get { return _UnitPrice; }
            set { ReportPropertyChanging("UnitPrice"); _UnitPrice = value; ReportPropertyChanged("UnitPrice"); }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool Discontinued {
            get { return _Discontinued; }
            set { ReportPropertyChanging("Discontinued"); _Discontinued = value; ReportPropertyChanged("Discontinued"); }
        }

        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Products_Categories", "Categories")]
        public Category Category {
            // Reads and writes go through CategoryReference, and assigning null removes the
            // product's relationship to its category.
            get { return CategoryReference.Value; }
            set { CategoryReference.Value = value; }
        }

        public EntityReference<Category> CategoryReference {
            // The reference is found by the qualified relationship name and the role Categories,
            // both of which must match the EdmRelationship attribute at the top of the file.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("NorthwindModel.FK_Products_Categories", "Categories"); }
        }
    }

    [EdmEntityType(NamespaceName = "NorthwindModel", Name = "Category")]
    [Serializable]
    public partial class Category : EntityObject {
        private int _CategoryID;
        private string _CategoryName;

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int CategoryID {
            get { return _CategoryID; }
            set { ReportPropertyChanging("CategoryID"); _CategoryID = value; ReportPropertyChanged("CategoryID"); }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string CategoryName {
            get { return _CategoryName; }
            set { ReportPropertyChanging("CategoryName"); _CategoryName = value; ReportPropertyChanged("CategoryName"); }
        }

        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Products_Categories", "Products")]
        public EntityCollection<Product> Products {
            // This is the other end of the same association, with role Products. Adding a product
            // to this collection also sets that product's Category through relationship fixup.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Product>("NorthwindModel.FK_Products_Categories", "Products"); }
        }
    }
}
