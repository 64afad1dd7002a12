/*
 * Heading values of a printed menu order: its date, position, Fio, number, comment and short name,
 * all fixed at construction, plus an image that can be set later.
 */
using System;
using System.Drawing;

namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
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

        public string Position { get; }

        public string Fio { get; }

        public string Number { get; }

        public string Comment { get; }

        public string ShortName { get; }

        /// <summary>
        /// Image is the only settable member and stays null until it is assigned.
        /// </summary>
        public Image Image { get; set; }
    }
}
