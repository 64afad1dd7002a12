/*
 * Pairs a value with display text. ToString returns the text, so list and combo controls show the
 * description.
 */
namespace Brarovo.Common
{
    public class ValueWithDescription<T>
    {
        public ValueWithDescription(string description, T value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }

        public T Value { get; }

        /// <summary>
        /// A null wrapper gives default(T): null for reference types and zero for numbers.
        /// </summary>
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
