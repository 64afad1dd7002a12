using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>A schedule: days of the week and hours, such as lunch time on weekdays.</summary>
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
