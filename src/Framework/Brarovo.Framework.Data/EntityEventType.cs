/*
 * Kinds of entity change, where Change is another name for Updated.
 */
namespace Brarovo.Framework.Data
{
    public enum EntityEventType
    {
        Created,

        Updated,

        Change = Updated
    }
}
