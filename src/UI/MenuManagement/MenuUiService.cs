using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>How the menu screens show their cells: editable and faulty cells, products and prices of note.</summary>
    public class MenuUiService
    {
        /// <summary>The back colour of a cell the user can edit.</summary>
        public static Color EditableCellBackColor => Color.FromArgb(255, 255, 225);

        /// <summary>The back colour of the size cell of a product with sizes whose size is not chosen.</summary>
        public static Color EmptyProductSizeCellBackColor => Color.FromArgb(255, 210, 210);

        /// <summary>The back colour of a faulty cell.</summary>
        public static Color ColorErrorBackColor => Color.FromArgb(255, 190, 190);

        /// <summary>The back colour of a faulty cell that is selected.</summary>
        public static Color ColorSelectedErrorBackColor => Color.FromArgb(215, 110, 110);

        /// <summary>The fore colour of a product that no department has in the document (the editor's legend).</summary>
        public static Color NonDocumentItemForeColor => Color.Gray;

        /// <summary>Shows in grey a product that no department has in the document: its prices are the price list's.</summary>
        public void SetFontForProduct(MenuChangeRecord record, AppearanceObject appearance)
        {
            if (record.HasNoDepartmentRecordsInDocument)
            {
                appearance.ForeColor = NonDocumentItemForeColor;
            }
        }

        /// <summary>Shows in bold a price that was calculated or filled in rather than typed.</summary>
        public void SetFontForPrice(IMenuRecord record, AppearanceObject appearance)
        {
            if (record.PriceRecalculated)
            {
                appearance.Font = new Font(appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
            }
        }

        /// <summary>Shows whether a row is included in the price category: its text, in grey when it is not.</summary>
        public void DrawIncludedInCategoryColumn(RowCellCustomDrawEventArgs e, bool isChecked, string text)
        {
            e.DisplayText = text;
            if (!isChecked)
            {
                e.Appearance.ForeColor = NonDocumentItemForeColor;
            }
        }

        /// <summary>Shows whether a department is included in the price category: its text, in grey when it is not.</summary>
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
