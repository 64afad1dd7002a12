using System;

namespace Brarovo.Data
{
    public class ProductGroup : ProductTreeEntity
    {
        /// <summary>The name of the top of the nomenclature tree.</summary>
        public static string rootGroupName = "Top level";

        /// <summary>The group heads its products in the printed price list.</summary>
        public bool IncludeInReportExt { get; set; }

        /// <summary>The place of the group in the printed price list.</summary>
        public int? Position { get; set; }

        public ProductGroup()
        {
        }

        public ProductGroup(Guid id, LocalizableValue name) : base(id, name)
        {
        }
    }
}
