namespace Brarovo.Data
{
    public enum OfficialEmployeeRole
    {
        Executive,
        ChiefAccountant
    }

    /// <summary>An employee who signs the documents of a legal entity.</summary>
    public class OfficialEmployee
    {
        public OfficialEmployeeRole Role { get; set; }

        public string Name { get; set; }

        /// <summary>The facsimile of the signature printed on documents.</summary>
        public string Signature { get; set; }
    }
}
