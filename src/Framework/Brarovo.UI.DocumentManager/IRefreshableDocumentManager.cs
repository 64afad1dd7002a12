/*
 * Declares a grid refresh that takes a force flag and returns a bool.
 */
namespace Brarovo.UI.DocumentManager
{
    public interface IRefreshableDocumentManager
    {
        bool RefreshGrid(bool forceRefresh);
    }
}
