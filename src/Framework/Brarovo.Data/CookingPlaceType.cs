namespace Brarovo.Data
{
    /// <summary>A kind of place where dishes are cooked (kitchen, bar).</summary>
    public class CookingPlaceType : PersistedEntity
    {
    }
}
