/*
 * Wraps a call's value, so a null wrapper differs from a null value.
 */
namespace Brarovo.BackApi.Core.BackgroundTask
{
    public class BackgroundCallResult<T>
    {
        public BackgroundCallResult(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
