namespace Brarovo.Data
{
    /// <summary>A barcode chosen in a barcode editor, and its product.</summary>
    public class BarcodeCompletionData
    {
        public Product Product { get; set; }

        public BarcodeContainer BarcodeContainer { get; set; }

        public override string ToString()
        {
            return BarcodeContainer?.Barcode;
        }
    }
}
