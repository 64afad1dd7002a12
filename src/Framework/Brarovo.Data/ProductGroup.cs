/*
 * A group node of the product tree; groups sit under other groups through Parent.
 */
using System;

namespace Brarovo.Data
{
    public class ProductGroup : ProductTreeEntity
    {
        /// <summary>
        /// A public static field, not a constant: any code may change it for every caller.
        /// </summary>
        public static string rootGroupName = "Top level";

        public bool IncludeInReportExt { get; set; }

        public int? Position { get; set; }

        public ProductGroup()
        {
        }

        public ProductGroup(Guid id, LocalizableValue name) : base(id, name)
        {
        }
    }
}
