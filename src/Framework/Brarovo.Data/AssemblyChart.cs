/*
 * Lists a product's component products and the period in which the chart applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public class AssemblyChart : PersistedEntity
    {
        public Product Product { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public List<Product> Items { get; set; } = new List<Product>();

        public string OutputComment { get; set; }

        public string Composition => string.Join(", ", Items.Select(i => i.NameLocal));

        /// <summary>
        /// DateFrom is inclusive and DateTo exclusive, and a null bound is open. A chart from day 1
        /// to day 10 is therefore not in force on day 10.
        /// </summary>
        public bool IsInForceOn(DateTime date)
        {
            return (DateFrom == null || DateFrom <= date) && (DateTo == null || date < DateTo);
        }
    }
}
