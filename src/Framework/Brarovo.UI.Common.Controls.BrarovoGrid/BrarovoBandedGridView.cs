/*
 * Banded grid view that adds flags for clipboard operations and sorting support.
 */
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public class BrarovoBandedGridView : BandedGridView
    {
        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }

        public bool SupportSorting { get; set; }
    }
}
