using System;
using System.Drawing;

namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
    /// <summary>The header of a menu order's print: its date, number, names and who signs it.</summary>
    public class MenuChangeOrderTemplateProperties
    {
        public MenuChangeOrderTemplateProperties(DateTime date, string position, string fio, string number, string comment, string shortName)
        {
            Date = date;
            Position = position;
            Fio = fio;
            Number = number;
            Comment = comment;
            ShortName = shortName;
        }

        public DateTime Date { get; }

        /// <summary>The position of the person who signs the order.</summary>
        public string Position { get; }

        /// <summary>The full name of the person who signs the order.</summary>
        public string Fio { get; }

        public string Number { get; }

        public string Comment { get; }

        public string ShortName { get; }

        /// <summary>The corporation's logo; null when it has none.</summary>
        public Image Image { get; set; }
    }
}
