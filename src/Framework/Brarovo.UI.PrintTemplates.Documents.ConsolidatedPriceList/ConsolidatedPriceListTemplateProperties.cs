/*
 * Report-wide values of the consolidated price list: the date, the department and category names
 * behind the columns, and whether lines are grouped by product group.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public class ConsolidatedPriceListTemplateProperties
    {
        public ConsolidatedPriceListTemplateProperties(DateTime date, string[] departments, string[] categories, bool groupedByProductGroups)
        {
            // The container passes the report date with its time part cut off.
            Date = date;
            Departments = departments;
            Categories = categories;
            GroupedByProductGroups = groupedByProductGroups;
        }

        public DateTime Date { get; }

        public string[] Departments { get; }

        public string[] Categories { get; }

        public bool GroupedByProductGroups { get; }
    }
}
