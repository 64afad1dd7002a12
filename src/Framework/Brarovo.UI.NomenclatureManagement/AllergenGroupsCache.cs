/*
 * Builds one allergen list per distinct product at construction, taken from that product's own
 * allergen groups, and then answers lookups from that dictionary. An unknown product gets an empty
 * list. Each list joins its group names with commas, using either the full local names or the
 * short names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement
{
    public class AllergenGroupsCache
    {
        private readonly Dictionary<Product, AllergenList> allergens;

        public AllergenGroupsCache(DepartmentEntity department, DateTime date, IEnumerable<Product> products, bool loadNow)
        {
            // Distinct removes repeated products, so ToDictionary does not throw on a duplicate
            // key.
            allergens = products.Distinct().ToDictionary(p => p, p => new AllergenList(p.AllergenGroups));
        }

        public AllergenList GetAllergens(Product product)
        {
            // A fresh empty list is returned on a miss, so callers never get null.
            return allergens.TryGetValue(product, out var list) ? list : new AllergenList(new List<AllergenGroup>());
        }

        public class AllergenList
        {
            private readonly List<AllergenGroup> groups;

            public AllergenList(List<AllergenGroup> groups)
            {
                this.groups = groups;
            }

            public string AsString(bool full)
            {
                return string.Join(", ", groups.Select(g => full ? g.NameLocal : g.ShortName));
            }
        }
    }
}
