namespace Brarovo.Framework.Common
{
    /// <summary>Sends a whole object to the server, not a reference to it.</summary>
    public class ByValue<T>
    {
        public ByValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
