namespace Brarovo.BackApi.Core.BackgroundTask
{
    /// <summary>The answer of a server call made by a background task.</summary>
    public class BackgroundCallResult<T>
    {
        public BackgroundCallResult(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
