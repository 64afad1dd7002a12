/*
 * Named date-range presets. Instances are compared by Name, so an instance rebuilt from JSON
 * through the private constructor behaves like the static preset with that name.
 */
using System;
using Newtonsoft.Json;

namespace Brarovo.UI.Common
{
    public class DatePeriod
    {
        public static readonly DatePeriod Custom = new DatePeriod("Custom period");

        public static readonly DatePeriod Today = new DatePeriod("Today");

        public static readonly DatePeriod CurrentWeek = new DatePeriod("Current week");

        public static readonly DatePeriod CurrentMonth = new DatePeriod("Current month");

        public static readonly DatePeriod PreviousMonth = new DatePeriod("Previous month");

        public static readonly DatePeriod[] All = { Custom, Today, CurrentWeek, CurrentMonth, PreviousMonth };

        [JsonConstructor]
        private DatePeriod(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool TryGetDates(DateTime today, out DateTime from, out DateTime to)
        {
            var firstOfMonth = new DateTime(today.Year, today.Month, 1);
            from = to = today;
            if (Name == CurrentWeek.Name)
            {
                // Weeks start on Monday: for a Wednesday (3) the shift is (3 + 6) % 7 = 2 days
                // back, and for a Sunday (0) it is 6.
                from = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
                to = from.AddDays(6);
            }
            else if (Name == CurrentMonth.Name)
            {
                from = firstOfMonth;
                // The last day of the month is the first of the next month minus one day.
                to = firstOfMonth.AddMonths(1).AddDays(-1);
            }
            else if (Name == PreviousMonth.Name)
            {
                from = firstOfMonth.AddMonths(-1);
                to = firstOfMonth.AddDays(-1);
            }
            // Custom yields false with both dates at today; Today and any unknown name yield today
            // for both dates and true.
            return Name != Custom.Name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
