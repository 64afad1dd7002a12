using System.Collections.Generic;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>The records a paste added, or a cut removed, by their indexes in the grid's data source.</summary>
    public class BrarovoClipboardOperationDataInfo
    {
        public BrarovoClipboardOperationDataInfo(ICollection<int> dataIndexes)
        {
            DataIndexes = dataIndexes;
        }

        public ICollection<int> DataIndexes { get; }
    }
}
