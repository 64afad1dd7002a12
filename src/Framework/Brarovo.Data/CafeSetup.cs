using System;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class CafeSetup : PersistedEntity
    {
        public static CafeSetup INSTANCE => EntityManager.INSTANCE.GetAll<CafeSetup>().Single();

        /// <summary>The start of the open period: documents dated before it can no longer change; null when no period is closed.</summary>
        public DateTime? PeriodStartDate { get; set; }

        public bool UseBarcodesInDocuments { get; set; }

        public string PrefixBarcodeWeightGoods { get; set; }

        public string PrefixBarcodePieceGoods { get; set; }
    }
}
