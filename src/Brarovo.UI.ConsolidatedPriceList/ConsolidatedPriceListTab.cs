/*
 * Tab page that opens a consolidated price list control for a fixed date. Loading and closing
 * always report success.
 */
using System;

using System.Windows.Forms;

using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.ConsolidatedPriceList
{
    public class ConsolidatedPriceListTab : BaseTabPage
    {
        /// <summary>
        /// The parameterless constructor keeps this value, so the date is the moment the tab object
        /// was created.
        /// </summary>
        private readonly DateTime date = DateTime.Now;

        public ConsolidatedPriceListTab() : base(Properties.Resources.ConsolidatedPriceList, 810) { }

        public ConsolidatedPriceListTab(DateTime date) : base(Properties.Resources.ConsolidatedPriceList, 810)
        {
            this.date = date;
        }

        public override UserControl CreateControl()
        {
            return new ConsolidatedPriceListControl(date);
        }

        public override string GetTabPageName()
        {
            return GetTabCaption(date);
        }

        public override String GetTabPageId()
        {
            // A new GUID per call means no two calls, even on the same tab, return the same id.
            return Guid.NewGuid().ToString();
        }

        public override bool LoadData(UserControl control)
        {
            return true;
        }

        public override bool Closed(UserControl control)
        {
            return true;
        }

        public static string GetTabCaption(DateTime date)
        {
            // The date is formatted with the current culture's short date pattern.
            return string.Format(Properties.Resources.ConsolidatedPriceListTabCaption, date.ToShortDateString());
        }
    }
}
