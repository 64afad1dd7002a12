namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// Carries one item of a clipboard operation, whose Cancel flag can be set to skip it.
    /// </summary>
    public class BrarovoClipboardOperationInfo
    {
        public BrarovoClipboardOperationInfo(object item)
        {
            Item = item;
        }

        public object Item { get; }

        public bool Cancel { get; set; }
    }
}
