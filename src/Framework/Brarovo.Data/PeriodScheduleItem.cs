/*
 * Holds one period of a schedule: a set of weekdays with a begin and end time of day, compared by
 * value so that two schedules with the same periods in the same order are equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public class PeriodScheduleItem
    {
        public PeriodScheduleItem(IEnumerable<DayOfWeek> daysOfWeek, TimeSpan begin, TimeSpan end)
        {
            // Each day is wrapped in a WeekDays value, so Equals compares the wrapped days and is
            // sensitive to the order the days were given in.
            DaysOfWeek = daysOfWeek.Select(day => new WeekDays(day)).ToArray();
            Begin = begin;
            End = end;
        }

        public IEnumerable<WeekDays> DaysOfWeek { get; }

        public TimeSpan Begin { get; }

        public TimeSpan End { get; }

        public override bool Equals(object obj)
        {
            var other = obj as PeriodScheduleItem;
            return other != null && other.Begin == Begin && other.End == End && other.DaysOfWeek.SequenceEqual(DaysOfWeek);
        }

        /// <summary>
        /// The hash uses only the times, so items that differ only in their days share a hash,
        /// which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Begin.GetHashCode() ^ End.GetHashCode();
        }
    }
}
