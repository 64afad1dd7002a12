using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public class PeriodScheduleInfo
    {
        public PeriodScheduleInfo(Guid? id, string name, IEnumerable<PeriodScheduleItem> periods)
        {
            Id = id;
            Name = name;
            Periods = periods.ToArray();
        }

        public Guid? Id { get; }

        public string Name { get; }

        public IEnumerable<PeriodScheduleItem> Periods { get; }

        /// <summary>Equal when the schedule, its name and its periods are: a changed schedule is not equal to its old copy.</summary>
        public override bool Equals(object obj)
        {
            var other = obj as PeriodScheduleInfo;
            return other != null && other.Id == Id && other.Name == Name && other.Periods.SequenceEqual(Periods);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
