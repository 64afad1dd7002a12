// Part of the back-office server stand-in: stores the external menu and uploads it to the BraratroBiz cloud on demand.
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class ExternalHierarchyService
    {
        private readonly ServerData data;
        private readonly EntitiesService entities;
        private readonly BraratroBizCloud cloud;

        public ExternalHierarchyService(ServerData data, EntitiesService entities, BraratroBizCloud cloud)
        {
            this.data = data;
            this.entities = entities;
            this.cloud = cloud;
        }

        public IServiceMethodCall UpdateExternalHierarchy(ByValue<ExternalHierarchy> hierarchy)
        {
            return new InProcessCall(() => entities.Store(hierarchy.Value));
        }

        public IServiceMethodCall ForceUploadToBraratroBiz()
        {
            return new InProcessCall(() => cloud.Upload(data.All<ExternalHierarchy>().Single()));
        }
    }
}
