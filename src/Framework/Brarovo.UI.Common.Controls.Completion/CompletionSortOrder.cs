/*
 * Sort orders for completion lists; ByName is the only member.
 */
namespace Brarovo.UI.Common.Controls.Completion
{
    public enum CompletionSortOrder
    {
        ByName
    }
}
