namespace Brarovo.Data
{
    /// <summary>A program on a computer of a department that runs the devices attached to it.</summary>
    public class Agent : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();
    }
}
