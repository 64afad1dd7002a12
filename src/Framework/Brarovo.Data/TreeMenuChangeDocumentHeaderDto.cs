/*
 * An immutable header for a menu change document, holding an optional id, a document number and a
 * period schedule, all set once by its constructor.
 */
using System;

namespace Brarovo.Data
{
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

        public PeriodScheduleInfo Schedule { get; }
    }
}
