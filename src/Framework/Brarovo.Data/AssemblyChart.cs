using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>A recipe of a product in force from a date to a date: its ingredients and what a portion yields.</summary>
    public class AssemblyChart : PersistedEntity
    {
        public Product Product { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public List<Product> Items { get; set; } = new List<Product>();

        /// <summary>The yield of a portion as printed on menus, e.g. "250 g".</summary>
        public string OutputComment { get; set; }

        /// <summary>The ingredients, as printed on a price tag.</summary>
        public string Composition => string.Join(", ", Items.Select(i => i.NameLocal));

        public bool IsInForceOn(DateTime date)
        {
            return (DateFrom == null || DateFrom <= date) && (DateTo == null || date < DateTo);
        }
    }
}
