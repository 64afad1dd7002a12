/*
 * Document list row with menu-change extras: end date, schedule name and departments text.
 */
using System;

namespace Brarovo.Data
{
    public class MenuChangeDocumentListRecord : AbstractDocumentListRecord
    {
        public DateTime? DateTo { get; set; }

        public string ScheduleName { get; set; }

        public string DepartmentsString { get; set; }
    }
}
