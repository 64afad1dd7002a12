/*
 * Extension helpers for DevExpress grids. Some draw deleted entities with struck-out text and can
 * remove that style again. Others read typed row objects, expanding selected group rows into their
 * data rows or skipping group rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brarovo.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public static class GridExtensions
    {
        private static readonly Font DeletedFont = new Font(SystemFonts.DefaultFont, FontStyle.Strikeout);

        /// <summary>
        /// Replaces the cell font entirely with the shared struck-out default font, so other styles
        /// such as bold are lost. The appearance overload keeps them.
        /// </summary>
        public static void StrikeOutDeletable(this RowCellStyleEventArgs e, IDeletable deletable)
        {
            if (deletable != null && deletable.Deleted)
            {
                e.Appearance.Font = DeletedFont;
            }
        }

        public static void StrikeOutDeletable(this RowCellCustomDrawEventArgs e, IDeletable deletable)
        {
            e.Appearance.StrikeOutDeletable(deletable);
        }

        public static void StrikeOutDeletable(this AppearanceObject appearance, IDeletable deletable)
        {
            if (deletable != null && deletable.Deleted)
            {
                // Adds strikeout to the existing font and keeps its other styles, or uses the
                // shared default struck-out font when none is set.
                appearance.Font = appearance.Font == null ? DeletedFont : new Font(appearance.Font, FontStyle.Strikeout);
            }
        }

        public static void ResetStrikeOutIf(this AppearanceObject appearance, bool condition)
        {
            if (condition && appearance.Font != null && appearance.Font.Strikeout)
            {
                // Clears only the strikeout bit: Bold | Strikeout becomes Bold.
                appearance.Font = new Font(appearance.Font, appearance.Font.Style & ~FontStyle.Strikeout);
            }
        }

        public static T GetRow<T>(this GridView view, int rowHandle)
        {
            return (T)view.GetRow(rowHandle);
        }

        public static T GetFocusedRow<T>(this GridView view)
        {
            return view.GetRow<T>(view.FocusedRowHandle);
        }

        public static IEnumerable<int> GetSelectedRowHandlesHierarchy(this GridView view)
        {
            // A selected group row is replaced by its data row handles. Distinct drops a row that
            // was reached both directly and through its selected group. For example, a group
            // holding rows 0 and 1, selected together with row 1, gives 0 and 1.
            return view.GetSelectedRows().SelectMany(h => view.IsGroupRow(h) ? view.GetDataRowHandlesOfGroup(h) : h.AsSequence())
                .Where(view.IsDataRow).Distinct().ToList();
        }

        public static IEnumerable<T> GetSelectedRecordsHierarchy<T>(this GridView view)
        {
            return view.GetSelectedRowHandlesHierarchy().Select(view.GetRow).OfType<T>().ToList();
        }

        public static IEnumerable<T> GetSelectedRecords<T>(this GridView view)
        {
            // Selected group rows are ignored here, not expanded; GetSelectedRecordsHierarchy
            // expands them.
            return view.GetSelectedRows().Where(view.IsDataRow).Select(view.GetRow).OfType<T>().ToList();
        }
    }
}
