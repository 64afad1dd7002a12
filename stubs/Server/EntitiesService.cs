// Part of the back-office server stand-in: hands the entities to the client's cache and tells it what changed.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class EntitiesService
    {
        private readonly ServerData data;

        public EntitiesService(ServerData data)
        {
            this.data = data;
        }

        public event Action<IList<PersistedEntity>> EntitiesChanged;

        public IServiceMethodCall<List<PersistedEntity>> GetAllEntities()
        {
            return new InProcessCall<List<PersistedEntity>>(() => data.Entities.Values.ToList());
        }

        public void Store(params PersistedEntity[] entities)
        {
            foreach (var entity in entities)
            {
                data.Entities[entity.Id] = entity;
            }
            EntitiesChanged?.Invoke(entities);
        }
    }
}
