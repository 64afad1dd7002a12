/*
 * A persisted entity whose only own member links it to its combo.
 */
namespace Brarovo.Data
{
    public class ComboGroup : PersistedEntity
    {
        public Combo Combo { get; set; }
    }
}
