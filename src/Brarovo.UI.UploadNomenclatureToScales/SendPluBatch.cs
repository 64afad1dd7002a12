/*
 * Sends one batch of PLU items, with flags for resetting the buffer and starting the upload.
 */
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.UploadNomenclatureToScales
{
    public delegate SendPluResult SendPluBatch(IEnumerable<SendPluItem> items, bool resetBuffer, bool startUpload);
}
