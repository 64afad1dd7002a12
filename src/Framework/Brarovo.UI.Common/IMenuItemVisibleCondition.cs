/*
 * Tells whether a menu item should currently be visible.
 */
namespace Brarovo.UI.Common
{
    public interface IMenuItemVisibleCondition
    {
        bool IsVisible();
    }
}
