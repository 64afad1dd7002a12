/*
 * A product in the product tree, with its sizes, modifiers and sale data. Sizes come from the
 * scale; a product without a scale is handled as having one null size, so code that walks sizes
 * always sees at least one entry. The static queries read every not-deleted product from the
 * entity manager and leave out OUTER products. Several per-size or per-department lookups ignore
 * their arguments and return the product-wide value.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class Product : ProductTreeEntity
    {
        public string Num { get; set; }

        public string Code { get; set; }

        public ProductType Type { get; set; }

        public ProductScale Scale { get; set; }

        public decimal? DefaultSalePrice { get; set; }

        public bool DefaultIncludedInMenu { get; set; }

        public bool UseBalanceForSell { get; set; }

        /// <summary>
        /// Null both when there is no scale and when the scale has no sizes.
        /// </summary>
        public ProductSize DefaultSize => Scale?.Sizes.FirstOrDefault();

        /// <summary>
        /// Without a scale this yields one null entry, so WithSizes gives one key with a null size
        /// instead of none.
        /// </summary>
        public IEnumerable<ProductSize> ProductSizes => Scale == null ? new ProductSize[] { null } : Scale.Sizes;

        public decimal? SalePrice => DefaultSalePrice;

        public string FullName { get; set; }

        public string Description { get; set; }

        public string DescriptionEnglish { get; set; }

        public bool IsDishOfDay { get; set; }

        public bool IsFlyerProgram { get; set; }

        public TaxCategory TaxCategory { get; set; }

        public Dictionary<string, BarcodeContainer> Barcodes { get; set; }

        /// <summary>The departments the product is sold in; empty when it is sold in all of them.</summary>
        public List<DepartmentEntity> VisibleIn { get; set; } = new List<DepartmentEntity>();

        public CookingPlaceType CookingPlaceType { get; set; }

        public bool HasCookingPlace => CookingPlaceType != null;

        public List<Product> Modifiers { get; set; } = new List<Product>();

        /// <summary>
        /// A new filtered list on each read; changes made to it do not reach Modifiers.
        /// </summary>
        public List<Product> ActualModifiers => Modifiers.Where(modifier => !modifier.Deleted).ToList();

        public ProductScale ScaleOfProductOrModifierSchema => Scale;

        public decimal? MarkupPercent { get; set; }

        public List<ProductContainer> Containers { get; set; } = new List<ProductContainer>();

        public int? ExpirationDate { get; set; }

        public NutritionValue Nutrition { get; set; } = new NutritionValue();

        public List<AllergenGroup> AllergenGroups { get; set; } = new List<AllergenGroup>();

        public ProductCategory Category { get; set; }

        public IEnumerable<Product> GetModifiersProducts()
        {
            return ActualModifiers;
        }

        public IEnumerable<ProductSizeKey> WithSizes()
        {
            return ProductSizes.Select(size => new ProductSizeKey(this, size));
        }

        /// <summary>
        /// With no types given, every type but OUTER is returned; OUTER is left out even when
        /// passed. For example, passing DISH and OUTER returns only dishes.
        /// </summary>
        public static ICollection<Product> GetAllNotDeletedNativeProducts(params ProductType[] types)
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>()
                .Where(p => p.Type != ProductType.OUTER && (types.Length == 0 || types.Contains(p.Type))).ToList();
        }

        /// <summary>
        /// An empty FullName counts as missing, the same as null.
        /// </summary>
        public string GetFullNameOrLocal()
        {
            return string.IsNullOrEmpty(FullName) ? NameLocal : FullName;
        }

        public bool IsVisibleFor(DepartmentEntity department)
        {
            return VisibleIn.Count == 0 || VisibleIn.Contains(department);
        }

        /// <summary>
        /// The department is not used; every department gets the product-wide markup.
        /// </summary>
        public decimal? GetMarkupForDepartment(DepartmentEntity department)
        {
            return MarkupPercent;
        }

        /// <summary>
        /// Size and department are not used; the same nutrition value is returned for all.
        /// </summary>
        public NutritionValue GetNutritionValue(ProductSize size, DepartmentEntity department)
        {
            return Nutrition;
        }

        /// <summary>
        /// Unlike the query above, this is not materialised, so the entity manager is read each
        /// time the result is enumerated; a product without a scale yields one key with a null
        /// size.
        /// </summary>
        public static IEnumerable<ProductSizeKey> GetAllNotDeletedNativeProductsWithSizes()
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>().Where(p => p.Type != ProductType.OUTER)
                .SelectMany(p => p.ProductSizes.Select(size => new ProductSizeKey(p, size)));
        }
    }
}
