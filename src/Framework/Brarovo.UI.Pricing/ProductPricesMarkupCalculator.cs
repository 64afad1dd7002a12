/*
 * Computes sale prices per product size and department from operating costs that the store service
 * returns for one date. TryCalculate fetches the costs and regroups them with
 * ReformatCalculatedPrices from department-then-product into product-size-then-department. For
 * each requested key it then applies a percent markup, the price category's default strategy and
 * the rounding rule, in that order. Keys without costs, and departments lacking a cost value or a
 * markup, get no entry. DepartmentProductsPrices is replaced only after a successful server call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.Pricing
{
    public class ProductPricesMarkupCalculator
    {
        private readonly ClientPriceCategory priceCategory;
        private readonly List<ProductSizeComboKey> products;
        private readonly DateTime date;
        private readonly PricingOptionsDialogModel options;

        public ProductPricesMarkupCalculator(ClientPriceCategory priceCategory, IEnumerable<ProductSizeComboKey> products, DateTime date,
            PricingOptionsDialogModel options)
        {
            this.priceCategory = priceCategory;
            this.products = products.ToList();
            this.date = date;
            this.options = options;
        }

        /// <summary>
        /// Null until TryCalculate succeeds, and then holds only keys that got at least one
        /// department price.
        /// </summary>
        public IDictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>> DepartmentProductsPrices { get; private set; }

        public static Dictionary<DepartmentEntity, Dictionary<Product, EvaluableDecimalValue>> GetCostsFromServer(DateTime date)
        {
            return GetCostsFromServer(date, MultiDepartments.Instance.ChainDepartments);
        }

        public static Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, EvaluableDecimalValue>> ReformatCalculatedPrices(
            Dictionary<DepartmentEntity, Dictionary<Product, EvaluableDecimalValue>> costs)
        {
            var result = new Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, EvaluableDecimalValue>>();
            foreach (var departmentCosts in costs)
            {
                foreach (var productCost in departmentCosts.Value)
                {
                    // A product's cost is copied to each of its sizes; a product P with sizes S
                    // and L, costed in departments A and B, gives keys (P,S) and (P,L), each
                    // mapping A and B to P's costs.
                    foreach (var size in productCost.Key.ProductSizes)
                    {
                        var key = new ProductSizeComboKey(productCost.Key, size);
                        Dictionary<DepartmentEntity, EvaluableDecimalValue> byDepartment;
                        if (!result.TryGetValue(key, out byDepartment))
                        {
                            byDepartment = new Dictionary<DepartmentEntity, EvaluableDecimalValue>();
                            result.Add(key, byDepartment);
                        }
                        byDepartment[departmentCosts.Key] = productCost.Value;
                    }
                }
            }
            return result;
        }

        public bool TryCalculate(IEnumerable<DepartmentEntity> departments)
        {
            // A null department list means all chain departments.
            var costs = GetCostsFromServer(date, departments ?? MultiDepartments.Instance.ChainDepartments);
            // Null means the server call failed, and the previous DepartmentProductsPrices is left
            // as it was.
            if (costs == null)
            {
                return false;
            }
            var costsBySize = ReformatCalculatedPrices(costs);
            var prices = new Dictionary<ProductSizeComboKey, Dictionary<DepartmentEntity, decimal>>();
            // Distinct keeps a repeated key from making prices.Add throw, because both use the key
            // type's default equality.
            foreach (var key in products.Distinct())
            {
                Dictionary<DepartmentEntity, EvaluableDecimalValue> keyCosts;
                // The lookup rebuilds the key from product and size, the same way
                // ReformatCalculatedPrices built its keys.
                if (!costsBySize.TryGetValue(new ProductSizeComboKey(key.Product, key.ProductSize), out keyCosts))
                {
                    continue;
                }
                var keyPrices = new Dictionary<DepartmentEntity, decimal>();
                foreach (var cost in keyCosts)
                {
                    // A markup set in the dialog overrides each product's own per-department
                    // markup, and with neither set the department is skipped.
                    var markup = options.MarkupPercent ?? key.Product.GetMarkupForDepartment(cost.Key);
                    if (cost.Value.Value.HasValue && markup.HasValue)
                    {
                        keyPrices.Add(cost.Key, CalculatePrice(cost.Value.Value.Value, markup.Value));
                    }
                }
                if (keyPrices.Count > 0)
                {
                    prices.Add(key, keyPrices);
                }
            }
            DepartmentProductsPrices = prices;
            return true;
        }

        /// <summary>
        /// The steps run in a fixed order: percent markup on the cost, then the category's default
        /// strategy on that price, then rounding. Changing the order changes the result.
        /// </summary>
        private decimal CalculatePrice(decimal cost, decimal markupPercent)
        {
            var price = new PercentPricingStrategy(markupPercent).Apply(cost);
            if (priceCategory != null && priceCategory.DefaultPricingStrategy != null)
            {
                price = priceCategory.DefaultPricingStrategy.Apply(price);
            }
            return options.RoundRule != null ? options.RoundRule.Round(price) : price;
        }

        private static Dictionary<DepartmentEntity, Dictionary<Product, EvaluableDecimalValue>> GetCostsFromServer(DateTime date,
            IEnumerable<DepartmentEntity> departments)
        {
            var helper = new AsyncCallHelper<Dictionary<DepartmentEntity, Dictionary<Product, EvaluableDecimalValue>>>();
            var call = ServiceClientFactory.StoreService.GetOperatingCostsForDateAndDepartments(date, departments.ToList());
            // The value is read only when Call reports success; otherwise null tells callers that
            // the fetch failed.
            return helper.Call(call) ? helper.Value : null;
        }
    }
}
