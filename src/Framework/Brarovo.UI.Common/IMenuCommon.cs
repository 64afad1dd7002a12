using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>What other screens of the program ask of menu management: a new menu order made of their products.</summary>
    public interface IMenuCommon
    {
        /// <summary>Opens a new menu order with the products and their modifiers.</summary>
        bool OpenNewMenuChangeDocument(List<Product> products);

        /// <summary>Opens a new menu order with the products, included in the menu of the department only.</summary>
        bool OpenNewMenuChangeDocument(List<Product> products, DepartmentEntity depEntity);

        /// <summary>Opens a new menu order with the products of an invoice; their invoice prices fill it on demand.</summary>
        void OpenNewMenuChangeDocument(Dictionary<Product, decimal> productsWithPrices);
    }
}
