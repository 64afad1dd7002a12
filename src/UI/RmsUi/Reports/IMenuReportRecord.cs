using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>A line of the menu report: a product (size) of the menu and its price.</summary>
    public interface IMenuReportRecord
    {
        ProductSizeComboKey ProductSizeComboKey { get; }

        decimal Price { get; }

        string Name { get; }

        string Group { get; }

        string ScheduleName { get; }

        string SchedulePeriods { get; }

        string DocumentNumber { get; }
    }
}
