namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>A paste, or a record about to be pasted, that a handler may cancel.</summary>
    public class BrarovoClipboardOperationInfo
    {
        public BrarovoClipboardOperationInfo(object item)
        {
            Item = item;
        }

        /// <summary>The record about to be pasted; null for the whole paste.</summary>
        public object Item { get; }

        public bool Cancel { get; set; }
    }
}
