// Part of the BraratroBiz cloud stand-in: what the back office uploaded to it.
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public partial class BraratroBizCloud
    {
        public ExternalHierarchy UploadedHierarchy { get; private set; }

        public int UploadCount { get; private set; }

        public void Upload(ExternalHierarchy hierarchy)
        {
            if (Registration == null)
            {
                throw new BrarovoException("BraratroBiz knows no such organisation: register the back office first.");
            }
            UploadedHierarchy = new ExternalHierarchy { Id = hierarchy.Id, Hierarchy = new List<ExternalHierarchyTreeEntity>(hierarchy.Hierarchy) };
            UploadCount++;
        }
    }
}
