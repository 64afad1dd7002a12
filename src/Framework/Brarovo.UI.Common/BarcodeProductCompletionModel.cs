/*
 * Completion source listing the barcodes of the products that are not deleted, one entry per
 * barcode.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    public class BarcodeProductCompletionModel : ICompletionDataModel
    {
        public IEnumerable<ValueWithDescription<object>> GetItems()
        {
            // Products with no barcode collection are skipped; each entry shows its barcode text,
            // is sorted by it and holds the product together with its barcode container.
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>().Where(product => product.Barcodes != null)
                .SelectMany(product => product.Barcodes.Values.Select(barcode => new BarcodeCompletionData { Product = product, BarcodeContainer = barcode }))
                .OrderBy(data => data.BarcodeContainer.Barcode)
                .Select(data => new ValueWithDescription<object>(data.BarcodeContainer.Barcode, data));
        }
    }
}
