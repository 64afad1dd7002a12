using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Brarovo.Framework.Common;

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

        /// <summary>A new order; a date-to of DateTime.MaxValue means that the order does not stop taking effect.</summary>
        public TreeMenuChangeDocument(Guid id, DateTime dateIncoming, string documentNumber, DocumentStatus status, DateTime dateTo) : base(id)
        {
            DateIncoming = dateIncoming;
            DocumentNumber = documentNumber;
            Status = status;
            NullableDateTo = dateTo == DateTime.MaxValue ? (DateTime?)null : dateTo;
        }

        public DateTime? NullableDateTo { get; set; }

        public DateTime DateTo => NullableDateTo ?? DateTimeServerConstants.MAX_DATE.DateTime;

        public PeriodScheduleInfo Schedule { get; set; }

        public DiscountPeriod SchedulePeriod
        {
            set { Schedule = value?.ExtractPeriodScheduleInfo(); }
        }

        public bool? DeletePreviousMenu { get; set; }

        public string Comment { get; set; }

        public string ShortName { get; set; }

        public List<TreeMenuChangeDocumentItem> Items { get; private set; } = new List<TreeMenuChangeDocumentItem>();

        public override DocumentType DocumentType => DocumentType.MENU_CHANGE;

        public override string DocumentFullCaption => string.Format("Menu order {0} of {1:d}", DocumentNumber, DateIncoming);

        public override AbstractDocument DeepClone(Guid id)
        {
            var copy = (TreeMenuChangeDocument)MemberwiseClone();
            copy.Id = id;
            copy.Items = Items.Select(item => item.Copy(copy, id == Id ? item.Id : Guid.NewGuid())).ToList();
            return copy;
        }

        [OnDeserialized]
        private void SetItemsDocument(StreamingContext context)
        {
            foreach (var item in Items)
            {
                item.Document = this;
            }
        }
    }
}
