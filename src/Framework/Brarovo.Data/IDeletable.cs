/*
 * Anything exposing a read-only Deleted flag, such as document list records.
 */
namespace Brarovo.Data
{
    public interface IDeletable
    {
        bool Deleted { get; }
    }
}
