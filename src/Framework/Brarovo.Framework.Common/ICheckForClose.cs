/*
 * A contract for types that answer a parameterless boolean check named CheckForClose.
 */
namespace Brarovo.Framework.Common
{
    public interface ICheckForClose
    {
        bool CheckForClose();
    }
}
