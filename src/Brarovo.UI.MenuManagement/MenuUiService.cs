/*
 * Supplies the colours and appearance settings that menu grids and tree lists use. Products with
 * no department records in the document and unchecked category cells get gray text, and
 * recalculated prices get bold text. The two DrawIncludedInCategoryColumn overloads do the same
 * work for a grid cell and for a tree list node cell.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;

namespace Brarovo.UI.MenuManagement
{
    public class MenuUiService
    {
        public static Color EditableCellBackColor => Color.FromArgb(255, 255, 225);

        public static Color EmptyProductSizeCellBackColor => Color.FromArgb(255, 210, 210);

        public static Color ColorErrorBackColor => Color.FromArgb(255, 190, 190);

        public static Color ColorSelectedErrorBackColor => Color.FromArgb(215, 110, 110);

        public static Color NonDocumentItemForeColor => Color.Gray;

        /// <summary>
        /// Created once from the first appearance font it meets and reused for every later bold
        /// price, so later appearances with a different font still get this one.
        /// </summary>
        private Font boldFont;

        public void SetFontForProduct(MenuChangeRecord record, AppearanceObject appearance)
        {
            if (record.HasNoDepartmentRecordsInDocument)
            {
                appearance.ForeColor = NonDocumentItemForeColor;
            }
        }

        public void SetFontForPrice(IMenuRecord record, AppearanceObject appearance)
        {
            if (record.PriceRecalculated)
            {
                appearance.Font = boldFont ?? (boldFont = new Font(appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold));
            }
        }

        public void DrawIncludedInCategoryColumn(RowCellCustomDrawEventArgs e, bool isChecked, string text)
        {
            e.DisplayText = text;
            if (!isChecked)
            {
                e.Appearance.ForeColor = NonDocumentItemForeColor;
            }
        }

        public void DrawIncludedInCategoryColumn(CustomDrawNodeCellEventArgs e, bool isChecked, string text)
        {
            e.CellText = text;
            if (!isChecked)
            {
                e.Appearance.ForeColor = NonDocumentItemForeColor;
            }
        }
    }
}
