namespace Brarovo.Framework.Common
{
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}

// The views alias "EventArgs = Brarovo.Framework.Common.EventArgs" to write EventArgs<T>: the alias needs this namespace.
namespace Brarovo.Framework.Common.EventArgs { }
