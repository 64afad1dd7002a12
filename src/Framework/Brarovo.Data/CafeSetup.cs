using System;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>The settings of the restaurants' front: one a corporation.</summary>
    public class CafeSetup : PersistedEntity
    {
        public static CafeSetup INSTANCE => EntityManager.INSTANCE.GetAll<CafeSetup>().Single();

        /// <summary>The start of the open period: documents dated before it can no longer change; null when no period is closed.</summary>
        public DateTime? PeriodStartDate { get; set; }

        /// <summary>Whether documents show the barcodes of their products.</summary>
        public bool UseBarcodesInDocuments { get; set; }

        /// <summary>The first digits of the barcodes that scales print for weight goods.</summary>
        public string PrefixBarcodeWeightGoods { get; set; }

        /// <summary>The first digits of the barcodes that scales print for piece goods.</summary>
        public string PrefixBarcodePieceGoods { get; set; }
    }
}
