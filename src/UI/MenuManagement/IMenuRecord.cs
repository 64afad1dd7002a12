namespace Brarovo.UI.MenuManagement
{
    /// <summary>A record of the prices of a menu order: a product's, or a department's for the product.</summary>
    public interface IMenuRecord
    {
        /// <summary>The price was calculated or filled in rather than typed.</summary>
        bool PriceRecalculated { get; }
    }
}
