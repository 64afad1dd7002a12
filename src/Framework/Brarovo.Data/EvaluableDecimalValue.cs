/*
 * Immutable wrapper around an optional decimal value.
 */
namespace Brarovo.Data
{
    public class EvaluableDecimalValue
    {
        public EvaluableDecimalValue(decimal? value)
        {
            Value = value;
        }

        public decimal? Value { get; }
    }
}
