namespace Brarovo.Data
{
    /// <summary>A department of the corporation that has its own menu and prices.</summary>
    public class DepartmentEntity : CorporatedEntity
    {
        public JurPerson JurPerson { get; set; }
    }
}
