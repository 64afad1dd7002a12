using System;

namespace Brarovo.Data
{
    /// <summary>A menu order as the list of menu orders shows it.</summary>
    public class MenuChangeDocumentListRecord : AbstractDocumentListRecord
    {
        /// <summary>The date the order stops taking effect; null when it does not.</summary>
        public DateTime? DateTo { get; set; }

        public string ScheduleName { get; set; }

        /// <summary>The departments whose menus the order changes, separated by commas.</summary>
        public string DepartmentsString { get; set; }
    }
}
