/*
 * A persisted entity that declares no members of its own.
 */
namespace Brarovo.Data
{
    public class Combo : PersistedEntity
    {
    }
}
