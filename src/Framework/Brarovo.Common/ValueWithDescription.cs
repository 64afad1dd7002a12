namespace Brarovo.Common
{
    /// <summary>A value shown by its description.</summary>
    public class ValueWithDescription<T>
    {
        public ValueWithDescription(string description, T value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }

        public T Value { get; }

        public override string ToString()
        {
            return Description;
        }
    }
}
