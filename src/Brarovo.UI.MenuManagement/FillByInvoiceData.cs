/*
 * Converts invoice quantities keyed by product into the size-and-combo keys the base class takes,
 * and gives the dialog its own title.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    public class FillByInvoiceData : FillByDeliveryData
    {
        public FillByInvoiceData(Dictionary<Product, decimal> productsFromInvoice)
            : base(productsFromInvoice.Select(pair => new KeyValuePair<ProductSizeComboKey, decimal>(new ProductSizeComboKey(pair.Key), pair.Value)))
        {
            Text = "Fill by invoice data";
        }
    }
}
