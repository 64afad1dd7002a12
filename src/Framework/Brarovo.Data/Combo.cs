namespace Brarovo.Data
{
    /// <summary>A set of dishes sold together at one price.</summary>
    public class Combo : PersistedEntity
    {
    }
}
