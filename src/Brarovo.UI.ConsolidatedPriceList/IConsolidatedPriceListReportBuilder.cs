/*
 * Contract for turning a consolidated price list into a printable report, with a flag passed
 * through as groupData.
 */
using Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList;

namespace Brarovo.UI.ConsolidatedPriceList
{
    public interface IConsolidatedPriceListReportBuilder
    {
        ConsolidatedPriceListReport Build(ConsolidatedPriceList list, bool groupData);
    }
}
