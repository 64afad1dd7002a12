using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Brarovo.Data
{
    /// <summary>
    /// A menu order: from its date incoming (until its date-to, if any) it sets the prices and the inclusion in the menu
    /// of its items' products in their departments; with a schedule, only during the schedule's periods.
    /// </summary>
    public class TreeMenuChangeDocument : AbstractDocument
    {
        private TreeMenuChangeDocument()
        {
        }

        /// <summary>The date the order stops taking effect; null when it does not.</summary>
        public DateTime? NullableDateTo { get; set; }

        /// <summary>The schedule the order's prices apply in; null when they apply all day.</summary>
        public PeriodScheduleInfo Schedule { get; set; }

        /// <summary>The schedule as the data file names it.</summary>
        public DiscountPeriod SchedulePeriod
        {
            set { Schedule = value?.ExtractPeriodScheduleInfo(); }
        }

        public List<TreeMenuChangeDocumentItem> Items { get; private set; } = new List<TreeMenuChangeDocumentItem>();


        [OnDeserialized]
        private void SetItemsDocument(StreamingContext context)
        {
            foreach (var item in Items)
                item.Document = this;
        }
    }
}
