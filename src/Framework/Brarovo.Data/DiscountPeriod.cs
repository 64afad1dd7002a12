/*
 * A named schedule of periods. ExtractPeriodScheduleInfo hands its id, its local name and its own
 * Periods list object to a new PeriodScheduleInfo.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class DiscountPeriod : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public List<PeriodScheduleItem> Periods { get; } = new List<PeriodScheduleItem>();

        public PeriodScheduleInfo ExtractPeriodScheduleInfo()
        {
            return new PeriodScheduleInfo(Id, NameLocal, Periods);
        }
    }
}
