namespace Brarovo.Framework.Common
{
    /// <summary>A screen that is asked before its tab closes, for instance to save its changes.</summary>
    public interface ICheckForClose
    {
        /// <summary>Whether the screen may close; it may ask the user first.</summary>
        bool CheckForClose();
    }
}
