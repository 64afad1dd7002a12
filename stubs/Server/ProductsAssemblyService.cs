// Part of the back-office server stand-in: the recipes (assembly charts) of the products and what a portion yields.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class ProductsAssemblyService
    {
        private readonly ServerData data;

        public ProductsAssemblyService(ServerData data)
        {
            this.data = data;
        }

        /// <summary>Every recipe of each product, whatever its dates.</summary>
        public IServiceMethodCall<Dictionary<Product, ICollection<AssemblyChart>>> GetAllAssemblyChartsForProducts(DateTime? date,
            List<Product> products)
        {
            return new InProcessCall<Dictionary<Product, ICollection<AssemblyChart>>>(() => products.ToDictionary(p => p,
                p => (ICollection<AssemblyChart>)data.All<AssemblyChart>().Where(c => !c.Deleted && Equals(c.Product, p)).ToList()));
        }

        /// <summary>The yield of each product of the list (all products for null) by the recipe in force on the date.</summary>
        public IServiceMethodCall<Dictionary<Product, string>> GetProductOutputComments(DateTime date, List<Product> products)
        {
            return new InProcessCall<Dictionary<Product, string>>(() => data.All<AssemblyChart>()
                .Where(c => !c.Deleted && c.IsInForceOn(date) && c.OutputComment != null && (products == null || products.Contains(c.Product)))
                .GroupBy(c => c.Product).ToDictionary(g => g.Key, g => g.Last().OutputComment));
        }
    }
}
