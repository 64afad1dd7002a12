namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>What the items of a completion list are sorted by.</summary>
    public enum CompletionSortOrder
    {
        ByName
    }
}
