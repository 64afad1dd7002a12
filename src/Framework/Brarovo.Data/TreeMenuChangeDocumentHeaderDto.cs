using System;

namespace Brarovo.Data
{
    /// <summary>The number and schedule of a menu order.</summary>
    public class TreeMenuChangeDocumentHeaderDto
    {
        public TreeMenuChangeDocumentHeaderDto(Guid? id, string documentNumber, PeriodScheduleInfo schedule)
        {
            Id = id;
            DocumentNumber = documentNumber;
            Schedule = schedule;
        }

        public Guid? Id { get; }

        public string DocumentNumber { get; }

        /// <summary>The schedule of the order; null when its prices apply all day.</summary>
        public PeriodScheduleInfo Schedule { get; }
    }
}
