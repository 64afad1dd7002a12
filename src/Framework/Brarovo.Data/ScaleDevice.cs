/*
 * A stored scale device with its PLU number range and limits on names and prices.
 */
using System;

namespace Brarovo.Data
{
    public class ScaleDevice : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public Guid? AgentId { get; set; }

        /// <summary>
        /// MinPluNumber and MaxPluNumber bound the PLU numbers this scale uses.
        /// </summary>
        public int MinPluNumber { get; set; }

        public int MaxPluNumber { get; set; }

        public int MaxNameLength { get; set; }

        /// <summary>The highest price the scale accepts, ×100.</summary>
        public long MaxPrice { get; set; }

        public int PluWriteTime { get; set; }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
