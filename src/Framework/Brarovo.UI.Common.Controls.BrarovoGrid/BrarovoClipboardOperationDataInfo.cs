using System.Collections.Generic;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// Carries the data row indexes that a clipboard operation acts on.
    /// </summary>
    public class BrarovoClipboardOperationDataInfo
    {
        public BrarovoClipboardOperationDataInfo(ICollection<int> dataIndexes)
        {
            DataIndexes = dataIndexes;
        }

        public ICollection<int> DataIndexes { get; }
    }
}
