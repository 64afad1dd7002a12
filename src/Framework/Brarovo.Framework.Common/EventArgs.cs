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

// The views import "using EventArgs = Brarovo.Framework.Common.EventArgs;" to write EventArgs<T>; that alias
// needs a namespace of this name. A generic name skips the alias and finds EventArgs<T> above.
namespace Brarovo.Framework.Common.EventArgs
{
    internal static class AliasTarget
    {
    }
}
