namespace Brarovo.UI.ConsolidatedPriceList
{
    /// <summary>How the cells of the consolidated price list are laid out: by department or by price category first.</summary>
    public enum ConsolidatedPriceListReportType
    {
        GroupByDepartment,
        GroupByCategory
    }
}
