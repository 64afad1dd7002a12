// Part of the BraratroBiz cloud stand-in: what the back office uploaded to it.
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public partial class BraratroBizCloud
    {
        /// <summary>The external menu as it was at the last upload.</summary>
        public ExternalHierarchy UploadedHierarchy { get; private set; }

        public int UploadCount { get; private set; }

        /// <summary>Keeps the groups and dishes the hierarchy holds now; an upload before the back office registers is refused.</summary>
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
