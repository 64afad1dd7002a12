namespace Brarovo.Data
{
    /// <summary>An amount the server worked out, or none when it could not.</summary>
    public class EvaluableDecimalValue
    {
        public EvaluableDecimalValue(decimal? value)
        {
            Value = value;
        }

        public decimal? Value { get; }
    }
}
