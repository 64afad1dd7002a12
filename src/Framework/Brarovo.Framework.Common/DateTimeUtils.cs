/*
 * Tells whether a date falls before the configured period start.
 */
using System;
using Brarovo.Data;

namespace Brarovo.Framework.Common
{
    public static class DateTimeUtils
    {
        public static bool LessThanPeriodStart(DateTime date)
        {
            var periodStart = CafeSetup.INSTANCE.PeriodStartDate;
            // Only the date parts are compared, and a missing period start always gives false.
            return periodStart.HasValue && date.Date < periodStart.Value.Date;
        }
    }
}
