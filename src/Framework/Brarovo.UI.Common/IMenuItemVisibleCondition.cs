namespace Brarovo.UI.Common
{
    /// <summary>Decides whether an item of the main menu is shown.</summary>
    public interface IMenuItemVisibleCondition
    {
        bool IsVisible();
    }
}
