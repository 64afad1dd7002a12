namespace Brarovo.UI.DocumentManager
{
    /// <summary>A list of documents that an editor tells to read its documents again after a save.</summary>
    public interface IRefreshableDocumentManager
    {
        /// <summary>Reads the list again; true when it succeeded.</summary>
        bool RefreshGrid(bool forceRefresh);
    }
}
