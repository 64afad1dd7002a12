using Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList;

namespace Brarovo.UI.ConsolidatedPriceList
{
    /// <summary>Turns the consolidated price list into its print model, in one of the layouts.</summary>
    public interface IConsolidatedPriceListReportBuilder
    {
        ConsolidatedPriceListReport Build(ConsolidatedPriceList list, bool groupData);
    }
}
