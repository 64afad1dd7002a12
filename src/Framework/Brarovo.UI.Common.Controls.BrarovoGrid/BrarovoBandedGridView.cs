using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>The banded view of the program's grid.</summary>
    public class BrarovoBandedGridView : BandedGridView
    {
        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }

        /// <summary>Whether the program's sorting helper sorts the view; the view keeps its own sorting otherwise.</summary>
        public bool SupportSorting { get; set; }
    }
}
