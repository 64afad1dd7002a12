/*
 * Chooses how a consolidated price list report groups its rows: by department or by category.
 */
namespace Brarovo.UI.ConsolidatedPriceList
{
    public enum ConsolidatedPriceListReportType
    {
        GroupByDepartment,
        GroupByCategory
    }
}
