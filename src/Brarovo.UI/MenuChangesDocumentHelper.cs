/*
 * Decides whether a menu change document may be edited and puts the currency name into column
 * captions; it also cycles a three-state checkbox value.
 */
using System;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Common.EnumExtensions;
using Brarovo.Common.Licensing;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Currency;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.ControlExtentions;

namespace Brarovo.UI
{
    /// <summary>
    /// Проводки доводки меню
    /// </summary>
    public static class MenuChangesDocumentHelper
    {
        /// <summary>
        /// Установить наименование колонки
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static string SetColumnCaption(string caption)
        {
            // The caption is a format string: "Price, {0}" becomes "Price, " followed by the
            // current GUI currency name.
            return string.Format(caption, CurrencyHelper.GuiCurrencyName);
        }

        /// <summary>
        /// Документ недоступен для редактирования
        /// </summary>
        /// <param name="documentDate"></param>
        /// <param name="documentStatus"></param>
        /// <returns></returns>
        public static bool IsDocumentReadonly(DateTime documentDate, DocumentStatus documentStatus)
        {
            // Because && binds tighter than ||, the document is read-only in any of these cases:
            // the license service reports module 21077209 present; it is active and either dated
            // before today's server date or lacking process permission; its date is before the
            // period start; or the user may not access menu orders.
            return
                LicenseServiceInstance.Instance.IsModulePresent(21077209) ||
                documentStatus == DocumentStatus.ACTIVE &&
                (documentDate < ServerDateTime.Instance.Now().Date || !DocumentType.MENU_CHANGE.HasProcessPermission()) ||
                DateTimeUtils.LessThanPeriodStart(documentDate) || !Permission.CAN_ACCESS_MENU_ORDERS.IsAllowedForCurrentUser;
        }

        public static bool? CycleTristate(bool? value)
        {
            // Steps null → true → false → null, so repeated calls go through all three states.
            return value == null ? (bool?)true : (value == true ? (bool?)false : null);
        }
    }
}
