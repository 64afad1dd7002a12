using System.Drawing;
using Brarovo.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public static class GridExtensions
    {
        /// <summary>Strikes out the row of a deleted entity.</summary>
        public static void StrikeOutDeletable(this RowCellStyleEventArgs e, IDeletable deletable)
        {
            if (deletable != null && deletable.Deleted)
                e.Appearance.Font = new Font(SystemFonts.DefaultFont, FontStyle.Strikeout);
        }
    }
}
