/*
 * Synchronous service calls, one without and one with a typed result.
 */
namespace Brarovo.Data
{
    public interface IServiceMethodCall
    {
        void CallSync();
    }

    public interface IServiceMethodCall<T>
    {
        T CallSync();
    }
}
