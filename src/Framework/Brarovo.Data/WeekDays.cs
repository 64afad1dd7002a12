/*
 * Wraps a DayOfWeek in a value type whose equality and hash depend only on the day. Equals(object)
 * is true only for a boxed WeekDays, not for a raw DayOfWeek.
 */
using System;

namespace Brarovo.Data
{
    public struct WeekDays : IEquatable<WeekDays>
    {
        public WeekDays(DayOfWeek day)
        {
            Day = day;
        }

        public DayOfWeek Day { get; }

        public bool Equals(DayOfWeek day)
        {
            return Day == day;
        }

        public bool Equals(WeekDays other)
        {
            return Day == other.Day;
        }

        public override bool Equals(object obj)
        {
            return obj is WeekDays && Equals((WeekDays)obj);
        }

        public override int GetHashCode()
        {
            // The enum value is the hash, so Sunday gives 0 and Saturday gives 6.
            return (int)Day;
        }
    }
}
