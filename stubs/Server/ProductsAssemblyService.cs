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

        public IServiceMethodCall<Dictionary<Product, ICollection<AssemblyChart>>> GetAllAssemblyChartsForProducts(DateTime? date,
            List<Product> products)
        {
            return new InProcessCall<Dictionary<Product, ICollection<AssemblyChart>>>(() => products.ToDictionary(p => p,
                p => (ICollection<AssemblyChart>)data.All<AssemblyChart>().Where(c => !c.Deleted && Equals(c.Product, p)).ToList()));
        }

        public IServiceMethodCall<Dictionary<Product, string>> GetProductOutputComments(DateTime date, List<Product> products)
        {
            return new InProcessCall<Dictionary<Product, string>>(() => data.All<AssemblyChart>()
                .Where(c => !c.Deleted && c.IsInForceOn(date) && c.OutputComment != null && (products == null || products.Contains(c.Product)))
                .GroupBy(c => c.Product).ToDictionary(g => g.Key, g => g.Last().OutputComment));
        }
    }
}
