using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class Product : ProductTreeEntity
    {
        /// <summary>The article.</summary>
        public string Num { get; set; }

        /// <summary>The quick code.</summary>
        public string Code { get; set; }

        public ProductType Type { get; set; }

        /// <summary>The scale of sizes the product is sold in; null when it has no sizes.</summary>
        public ProductScale Scale { get; set; }

        public decimal? DefaultSalePrice { get; set; }

        public bool DefaultIncludedInMenu { get; set; }

        /// <summary>Sold by weight.</summary>
        public bool UseBalanceForSell { get; set; }

        /// <summary>The size the product is sold in when none is chosen: the first of its scale; null when it has no scale.</summary>
        public ProductSize DefaultSize => Scale?.Sizes.FirstOrDefault();

        /// <summary>The sizes the product is sold in: one null size when it has no scale.</summary>
        public IEnumerable<ProductSize> ProductSizes => Scale == null ? new ProductSize[] { null } : Scale.Sizes;

        /// <summary>The price of the product card.</summary>
        public decimal? SalePrice => DefaultSalePrice;

        /// <summary>The full name shown to guests; empty when it is the name.</summary>
        public string FullName { get; set; }

        public string Description { get; set; }

        public string DescriptionEnglish { get; set; }

        public bool IsDishOfDay { get; set; }

        public bool IsFlyerProgram { get; set; }

        public TaxCategory TaxCategory { get; set; }

        /// <summary>The barcodes of the product by barcode.</summary>
        public Dictionary<string, BarcodeContainer> Barcodes { get; set; }

        /// <summary>The departments the product is sold in; empty when it is sold in all of them.</summary>
        public List<DepartmentEntity> VisibleIn { get; set; } = new List<DepartmentEntity>();

        /// <summary>The kind of place where the product is cooked; null when none is set.</summary>
        public CookingPlaceType CookingPlaceType { get; set; }

        public bool HasCookingPlace => CookingPlaceType != null;

        /// <summary>The modifiers offered with the product (extra portions, sauces).</summary>
        public List<Product> Modifiers { get; set; } = new List<Product>();

        /// <summary>The modifiers that are not deleted.</summary>
        public List<Product> ActualModifiers => Modifiers.Where(modifier => !modifier.Deleted).ToList();

        /// <summary>The scale of sizes of the product, whose sizes it is sold in; null when it has no sizes.</summary>
        public ProductScale ScaleOfProductOrModifierSchema => Scale;

        /// <summary>The planned markup of the product's price over its cost, in percent.</summary>
        public decimal? MarkupPercent { get; set; }

        /// <summary>The containers the product is sold or stored in.</summary>
        public List<ProductContainer> Containers { get; set; } = new List<ProductContainer>();

        /// <summary>The shelf life, in days; null when it has none.</summary>
        public int? ExpirationDate { get; set; }

        public NutritionValue Nutrition { get; set; } = new NutritionValue();

        public List<AllergenGroup> AllergenGroups { get; set; } = new List<AllergenGroup>();

        /// <summary>The product category; null when the product has none.</summary>
        public ProductCategory Category { get; set; }

        /// <summary>The products of the actual modifiers.</summary>
        public IEnumerable<Product> GetModifiersProducts()
        {
            return ActualModifiers;
        }

        /// <summary>Each size the product is sold in: one key without a size when it has no sizes.</summary>
        public IEnumerable<ProductSizeKey> WithSizes()
        {
            return ProductSizes.Select(size => new ProductSizeKey(this, size));
        }

        /// <summary>The products of this nomenclature that are not deleted, of the types given (of all types when none is given).</summary>
        public static ICollection<Product> GetAllNotDeletedNativeProducts(params ProductType[] types)
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>()
                .Where(p => p.Type != ProductType.OUTER && (types.Length == 0 || types.Contains(p.Type))).ToList();
        }

        public string GetFullNameOrLocal()
        {
            return string.IsNullOrEmpty(FullName) ? NameLocal : FullName;
        }

        public bool IsVisibleFor(DepartmentEntity department)
        {
            return VisibleIn.Count == 0 || VisibleIn.Contains(department);
        }

        public decimal? GetMarkupForDepartment(DepartmentEntity department)
        {
            return MarkupPercent;
        }

        /// <summary>The food value of a portion of the product.</summary>
        public NutritionValue GetNutritionValue(ProductSize size, DepartmentEntity department)
        {
            return Nutrition;
        }

        /// <summary>Each size of each product of this nomenclature that is not deleted.</summary>
        public static IEnumerable<ProductSizeKey> GetAllNotDeletedNativeProductsWithSizes()
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>().Where(p => p.Type != ProductType.OUTER)
                .SelectMany(p => p.ProductSizes.Select(size => new ProductSizeKey(p, size)));
        }
    }
}
