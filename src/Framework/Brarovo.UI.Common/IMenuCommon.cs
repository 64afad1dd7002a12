/*
 * Opens a new menu change document for the given products, optionally for a department or with a
 * price per product.
 */
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    public interface IMenuCommon
    {
        bool OpenNewMenuChangeDocument(List<Product> products);

        bool OpenNewMenuChangeDocument(List<Product> products, DepartmentEntity depEntity);

        void OpenNewMenuChangeDocument(Dictionary<Product, decimal> productsWithPrices);
    }
}
