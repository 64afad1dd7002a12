using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.UploadNomenclatureToScales
{
    /// <summary>Sends one batch of PLU items to a scale and returns the scale's answer.</summary>
    public delegate SendPluResult SendPluBatch(IEnumerable<SendPluItem> items, bool resetBuffer, bool startUpload);
}
