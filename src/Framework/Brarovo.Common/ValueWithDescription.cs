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

        /// <summary>The value of a described value; the default of its type when there is none.</summary>
        public static T GetValueOrNull(ValueWithDescription<T> valueWithDescription)
        {
            return valueWithDescription == null ? default(T) : valueWithDescription.Value;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
