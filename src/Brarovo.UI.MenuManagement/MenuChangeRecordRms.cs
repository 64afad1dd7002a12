namespace Brarovo.UI.MenuManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Brarovo.Data;
    using Brarovo.Framework.Common;
    using Brarovo.UI.Common;

    using R = Data;

    /// <summary>
    /// Represents a single menu change record for rms multidepartment mode.
    /// </summary>
    internal class MenuChangeRecordRms : MenuChangeRecord, IDepartmentMenuRecord
    {
        /// <summary>
        /// The single backing record for the one department. All overridden price, include, flag
        /// and tax members read and write through it.
        /// </summary>
        private DepartmentPriceRecord departmentPriceRecord;

        /// <summary>
        /// Initializes new instance of <see cref="MenuChangeRecordRms"/> 
        /// with given product, size, category provider
        /// </summary>
        public MenuChangeRecordRms(R.ProductSizeComboKey productSizeKey, ICategoryProvider categoryProvider)
            : base(productSizeKey, categoryProvider)
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="MenuChangeRecordRms"/> 
        /// with given product, size, category provider and list of separate items
        /// </summary>
        public MenuChangeRecordRms(R.ProductSizeComboKey productSizeKey, ICollection<R.TreeMenuChangeDocumentItem> items, ICategoryProvider categoryProvider)
            : base(productSizeKey, items, categoryProvider)
        {
        }

        /// <summary>
        /// Prepares new RMS multidepartment mode <see cref="MenuChangeRecordRms"/> item
        /// </summary>
        protected override void DoInit(R.ProductSizeComboKey productSizeKey)
        {
            // Requires a chain or RMS single department; without one no backing record can be
            // built.
            var singleDepartment = MultiDepartments.Instance.ChainOrRmsSingleDepartment;
            if (singleDepartment == null)
            {
                throw new BrarovoException("MenuChangeRecordRms can be used only in single department mode");
            }

            // Builds an empty backing record for the single department before any property of this
            // item is used.
            departmentPriceRecord = new DepartmentPriceRecord(null, singleDepartment, null, CategoryProvider);

            // A null key leaves ProductSizeComboKey as it was.
            if (productSizeKey != null)
            {
                // Stores the result of Copy rather than the caller's instance.
                ProductSizeComboKey = productSizeKey.Copy();
            }
        }

        /// <summary>
        /// Prepares existing RMS mode <see cref="MenuChangeRecordRms"/> item
        /// from a list of separate item
        /// </summary>
        protected override void DoInit(R.ProductSizeComboKey productSizeKey, ICollection<R.TreeMenuChangeDocumentItem> items)
        {
            // An empty list returns before the department check, so it never throws, even outside
            // single department mode.
            if (items.IsEmpty())
            {
                return;
            }

            var singleDepartment = MultiDepartments.Instance.ChainOrRmsSingleDepartment;
            if (singleDepartment == null)
            {
                throw new BrarovoException("MenuChangeRecordRms can be used only in single department mode");
            }

            // SingleOrDefault throws if more than one item lists the single department. If none
            // does, the method returns and the record keeps its defaults.
            var priceListForSingleDepartment = items.SingleOrDefault(item => item.Departments.Contains(singleDepartment));
            if (priceListForSingleDepartment == null)
            {
                return;
            }

            // These assignments go through the overridden setters, so they land on
            // departmentPriceRecord.
            Price = priceListForSingleDepartment.NewPrice;
            Included = priceListForSingleDepartment.Including;
            SetCategoryIncludesAndPrices(
                priceListForSingleDepartment.IncludeForCategories,
                priceListForSingleDepartment.PricesForCategories);
            // A missing flag on the source item is read as false.
            IsDishOfDay = priceListForSingleDepartment.IsDishOfDay.GetValueOrDefault();
            IsFlyerProgram = priceListForSingleDepartment.IsFlyerProgram.GetValueOrDefault();
            TaxCategory = priceListForSingleDepartment.TaxCategory.Value;
            IsTaxCategoryEnabled = priceListForSingleDepartment.TaxCategory.Enabled;

            // This DoInit never assigns departmentPriceRecord, so the field must already be set
            // when it runs. Otherwise the property setters above and this Copy call fail on null.
            departmentPriceRecord.Copy(new DepartmentPriceRecord(priceListForSingleDepartment, singleDepartment, CategoryProvider));

            var product = priceListForSingleDepartment.Product;
            if (product.Barcodes != null)
            {
                // Takes the first barcode container whose container id matches the item's
                // ContainerId. A missing ContainerId compares as its type's default value.
                var parcodes = productSizeKey.Product.Barcodes.Select(barcodes => barcodes.Value)
                    .FirstOrDefault(x => x.GetContainerIdOrDefault() == priceListForSingleDepartment.ContainerId.GetValueOrDefault());
                // With no matching container the barcode is cleared and the method returns before
                // Size is set.
                if (parcodes == null)
                {
                    Barcode = null;
                    return;
                }

                Barcode = new R.BarcodeCompletionData { Product = product, BarcodeContainer = parcodes };
                // Size is only assigned once a matching barcode container is found.
                Size = productSizeKey.ProductSize;
            }
        }

        /// <summary>
        /// The Apply methods change only the single department record; there is no per-department
        /// fan-out in this mode.
        /// </summary>
        public override void ApplyIncluded(bool newValue)
        {
            departmentPriceRecord.ApplyIncluded(newValue, true);
        }

        public override void ApplyIncludedInCategory(bool? newValue)
        {
            departmentPriceRecord.ApplyIncludedInCategory(newValue);
        }

        public override void ApplyPrice(decimal? newValue)
        {
            departmentPriceRecord.ApplyPrice(newValue, true);
        }

        public override void ApplyCategoryPrice(decimal? newValue)
        {
            departmentPriceRecord.ApplyCategoryPrice(newValue);
        }

        /// <summary>
        /// Set includes and prices of all defined client categories
        /// </summary>
        /// <param name="includeForCategories">includes per client category</param>
        /// <param name="pricesForCategories">prices per client category</param>
        public void SetCategoryIncludesAndPrices(IDictionary<R.ClientPriceCategory, bool> includeForCategories,
            IDictionary<R.ClientPriceCategory, decimal> pricesForCategories)
        {
            departmentPriceRecord.SetCategoryIncludesAndPrices(includeForCategories, pricesForCategories);
        }

        /// <summary>
        /// Prices including per categories
        /// </summary>
        public IDictionary<R.ClientPriceCategory, bool> CategoryIncludes
        {
            get { return departmentPriceRecord.CategoryIncludes; }
        }

        /// <summary>
        /// Prices per categories
        /// </summary>
        public IDictionary<R.ClientPriceCategory, decimal> CategoryPrices
        { 
            get { return departmentPriceRecord.CategoryPrices; } 
        }

        /// <summary>
        /// Previous department price for the selected department
        /// </summary>
        public override decimal? CategoryPriceBefore
        {
            get { return departmentPriceRecord.CategoryPriceBefore; }
        }

        /// <summary>
        /// Current department price for the selected department
        /// </summary>
        public override decimal? CategoryPrice
        {
            get { return departmentPriceRecord.CategoryPrice; }
        }

        /// <summary>
        /// String representation of the <see cref="CategoryPrice"/> 
        /// </summary>
        public override string CategoryPriceStr
        {
            get { return departmentPriceRecord.CategoryPriceStr; }
            set { departmentPriceRecord.CategoryPriceStr = value; }
        }

        /// <summary>
        /// String representation of the <see cref="CostPercent"/> 
        /// </summary>
        public override string CostPercentStr
        {
            get { return departmentPriceRecord.CostPercentStr; } 
        }

        /// <summary>
        /// String representation of the <see cref="CostPerUnit"/> 
        /// </summary>
        public override string CostPerUnitStr
        {
            get { return departmentPriceRecord.CostPerUnitStr; }
        }

        /// <summary>
        /// Department prices of separate items of the current composite document item
        /// </summary>
        public override IEnumerable<DepartmentPriceRecord> DepartmentPriceList
        {
            // Always yields the one backing record, so callers see a one-element list.
            get { yield return departmentPriceRecord; }
            // The list must hold exactly one record; Single throws on an empty or longer sequence.
            set { departmentPriceRecord = value.Single(); }
        }

        /// <summary>
        /// Current product including
        /// </summary>
        public override bool Included
        {
            get { return departmentPriceRecord.Included; }
            set
            {
                departmentPriceRecord.Included = value;
            }
        }

        /// <summary>
        /// Current product including per category
        /// </summary>
        public override bool? IncludedInCategory
        {
            get { return departmentPriceRecord.IncludedInCategory; }
            set { departmentPriceRecord.IncludedInCategory = value; }
        }

        /// <summary>
        /// Current product including per category as checkbox
        /// </summary>
        public override bool IncludedInCategoryChecked
        {
            get { return departmentPriceRecord.IncludedInCategoryChecked; }
        }

        /// <summary>
        /// Current product including per category as a string representation
        /// </summary>
        public override string IncludedInCategoryStr
        {
            get { return departmentPriceRecord.IncludedInCategoryStr; }
        }

        /// <summary>
        /// Is current product marked as dish of the day
        /// </summary>
        public override bool IsDishOfDay
        {
            get { return departmentPriceRecord.IsDishOfDay; }
            set { departmentPriceRecord.IsDishOfDay = value; }
        }

        public override bool IsFlyerProgram
        {
            get { return departmentPriceRecord.IsFlyerProgram; }
            set { departmentPriceRecord.IsFlyerProgram = value; }
        }

        /// <summary>
        /// Planning margin or markup of the current product
        /// </summary>
        public override decimal? PlanMarkupPercent
        {
            get { return departmentPriceRecord.PlanMarkupPercent; }
        }

        /// <summary>
        /// Current department price for the selected department
        /// </summary>
        public override decimal? Price
        {
            get { return departmentPriceRecord.Price; }
            set { departmentPriceRecord.Price = value; }
        }

        /// <summary>
        /// Price before changes for current product size
        /// </summary>
        public override decimal? PriceBefore
        {
            get { return departmentPriceRecord.PriceBefore; }
            set { departmentPriceRecord.PriceBefore = value; }
        }

        /// <summary>
        /// String representation of the <see cref="PriceBefore"/> 
        /// </summary>
        public override string PriceBeforeStr
        {
            get { return departmentPriceRecord.PriceBeforeStr; }
        }

        /// <summary>
        /// Department price has been calculated based on another department
        /// </summary>
        public override bool PriceRecalculated
        {
            get { return departmentPriceRecord.PriceRecalculated; }
            set { departmentPriceRecord.PriceRecalculated = value; }
        }

        public override string PriceStr
        {
            get { return departmentPriceRecord.PriceStr; }
            set { departmentPriceRecord.PriceStr = value; }
        }

        public override decimal? PriceChangeSum
        {
            get { return departmentPriceRecord.PriceChangeSum; }
        }

        /// <summary>
        /// Theory margin or markup of the current product
        /// </summary>
        public override string TheoryMarkupPercentStr
        {
            get { return departmentPriceRecord.TheoryMarkupPercentStr; }
        }

        public override R.TaxCategory TaxCategory
        {
            get { return departmentPriceRecord.TaxCategory; }
            set { departmentPriceRecord.TaxCategory = value; }
        }

        public override R.TaxCategory TaxCategoryBefore
        {
            get { return departmentPriceRecord.TaxCategoryBefore; }
            set { departmentPriceRecord.TaxCategoryBefore = value; }
        }

        public override bool IsTaxCategoryEnabled
        {
            get { return departmentPriceRecord.IsTaxCategoryEnabled; }
            set { departmentPriceRecord.IsTaxCategoryEnabled = value; }
        }
    }
}
