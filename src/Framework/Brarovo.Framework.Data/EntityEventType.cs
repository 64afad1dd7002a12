namespace Brarovo.Framework.Data
{
    /// <summary>What became of an entity the entity cache got from the server.</summary>
    public enum EntityEventType
    {
        /// <summary>The entity is new to the cache.</summary>
        Created,

        /// <summary>The cache held the entity and got a changed copy of it (a deleted one too).</summary>
        Updated,

        /// <summary>The same as <see cref="Updated"/>.</summary>
        Change = Updated
    }
}
