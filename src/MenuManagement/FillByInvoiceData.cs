using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>Offers the prices of the products of the invoice that the menu order was made from.</summary>
    public class FillByInvoiceData : FillByDeliveryData
    {
        public FillByInvoiceData(Dictionary<Product, decimal> productsFromInvoice)
            : base(productsFromInvoice.Select(pair => new KeyValuePair<ProductSizeComboKey, decimal>(new ProductSizeComboKey(pair.Key), pair.Value)))
        {
            Text = "Fill by invoice data";
        }
    }
}
