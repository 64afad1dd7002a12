/*
 * One priced row of a menu report: product key, name, group, schedule and document number.
 */
using Brarovo.Data;

namespace Brarovo.UI
{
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
