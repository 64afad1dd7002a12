// Part of the BraratroBiz cloud stand-in: what the back office uploaded to it.
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.Server
{
    public partial class BraratroBizCloud
    {
        public ExternalHierarchy UploadedHierarchy { get; private set; }

        public int UploadCount { get; private set; }

        public void Upload(ExternalHierarchy hierarchy)
        {
            UploadedHierarchy = new ExternalHierarchy { Id = hierarchy.Id, Hierarchy = new List<ExternalHierarchyTreeEntity>(hierarchy.Hierarchy) };
            UploadCount++;
        }
    }
}
