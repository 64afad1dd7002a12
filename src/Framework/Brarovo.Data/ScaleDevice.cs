using System;

namespace Brarovo.Data
{
    /// <summary>A weighing scale that prints barcode labels; reached through the agent that owns it.</summary>
    public class ScaleDevice : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        /// <summary>The agent that owns the scale.</summary>
        public Guid? AgentId { get; set; }

        /// <summary>The smallest PLU number the scale accepts.</summary>
        public int MinPluNumber { get; set; }

        /// <summary>The greatest PLU number the scale accepts.</summary>
        public int MaxPluNumber { get; set; }

        /// <summary>The longest name the scale stores; a longer one is cut.</summary>
        public int MaxNameLength { get; set; }

        /// <summary>The highest price the scale accepts, ×100.</summary>
        public long MaxPrice { get; set; }

        /// <summary>The time the scale takes to write one PLU item into its memory, in milliseconds.</summary>
        public int PluWriteTime { get; set; }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
