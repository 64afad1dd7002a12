namespace Brarovo.Data
{
    /// <summary>A legal entity of the corporation.</summary>
    public class JurPerson : CorporatedEntity
    {
    }
}
