namespace Brarovo.Data
{
    /// <summary>A group of a combo, from which the guest picks one dish.</summary>
    public class ComboGroup : PersistedEntity
    {
        public Combo Combo { get; set; }
    }
}
