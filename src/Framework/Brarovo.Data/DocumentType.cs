/*
 * Document kinds; only menu changes exist here.
 */
namespace Brarovo.Data
{
    public enum DocumentType
    {
        MENU_CHANGE
    }
}
