using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Framework.Data
{
    /// <summary>The client's cache of the server's entities, kept up to date by the server.</summary>
    public class EntityManager
    {
        public static readonly EntityManager INSTANCE = new EntityManager();

        private readonly Dictionary<Guid, PersistedEntity> entities = new Dictionary<Guid, PersistedEntity>();

        /// <summary>Raised with each entity the cache gets from the server after it was filled, and what became of it.</summary>
        public event Action<PersistedEntity, EntityEventType> EntityChanged;

        /// <summary>Fills the cache from the server and follows its changes.</summary>
        public void Load()
        {
            entities.Clear();
            foreach (var entity in ServiceClientFactory.EntitiesService.GetAllEntities().CallSync())
            {
                entities[entity.Id] = entity;
            }
            ServiceClientFactory.EntitiesService.EntitiesChanged += Update;
        }

        public List<T> GetAll<T>()
        {
            return entities.Values.OfType<T>().ToList();
        }

        public List<T> GetAllNotDeleted<T>()
        {
            return entities.Values.Where(e => !e.Deleted).OfType<T>().ToList();
        }

        /// <summary>The one entity of the type; none gives the default when allowed.</summary>
        public T GetSingleton<T>(bool allowNone)
        {
            var all = GetAll<T>();
            return all.Count == 0 && allowNone ? default(T) : all.Single();
        }

        public T Get<T>(Guid id) where T : PersistedEntity
        {
            return entities.TryGetValue(id, out var entity) ? entity as T : null;
        }

        private void Update(IEnumerable<PersistedEntity> changed)
        {
            foreach (var entity in changed)
            {
                var eventType = entities.ContainsKey(entity.Id) ? EntityEventType.Updated : EntityEventType.Created;
                entities[entity.Id] = entity;
                EntityChanged?.Invoke(entity, eventType);
            }
        }
    }
}
