using System;
using Brarovo.Data;

namespace Brarovo.Framework.Common
{
    public static class DateTimeUtils
    {
        /// <summary>Whether the date lies in a closed period: before the start of the open period of the restaurants' settings.</summary>
        public static bool LessThanPeriodStart(DateTime date)
        {
            var periodStart = CafeSetup.INSTANCE.PeriodStartDate;
            return periodStart.HasValue && date.Date < periodStart.Value.Date;
        }
    }
}
