/*
 * Pairs a product with a barcode. ToString shows the barcode, or null when there is no container.
 */
namespace Brarovo.Data
{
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
