/*
 * Caches all persisted entities by Id in one shared instance. Load fills the cache from the
 * entities service, then subscribes Update to the service's change feed. Update stores each pushed
 * entity and raises EntityChanged, so readers always query the cache instead of the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Framework.Data
{
    public class EntityManager
    {
        public static readonly EntityManager INSTANCE = new EntityManager();

        private readonly Dictionary<Guid, PersistedEntity> entities = new Dictionary<Guid, PersistedEntity>();

        public event Action<PersistedEntity, EntityEventType> EntityChanged;

        /// <summary>
        /// Each call adds another Update subscription.
        /// </summary>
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
            // Deleted entities are included here.
            return entities.Values.OfType<T>().ToList();
        }

        public List<T> GetAllNotDeleted<T>()
        {
            return entities.Values.Where(e => !e.Deleted).OfType<T>().ToList();
        }

        public T GetSingleton<T>(bool allowNone)
        {
            var all = GetAll<T>();
            // An empty result with allowNone gives default. Otherwise Single throws when there are
            // zero entities or more than one.
            return all.Count == 0 && allowNone ? default(T) : all.Single();
        }

        public T Get<T>(Guid id) where T : PersistedEntity
        {
            // An unknown id or the wrong type gives null.
            return entities.TryGetValue(id, out var entity) ? entity as T : null;
        }

        private void Update(IEnumerable<PersistedEntity> changed)
        {
            foreach (var entity in changed)
            {
                // The event type is decided before the entry is overwritten, so an Id not seen
                // before counts as Created.
                var eventType = entities.ContainsKey(entity.Id) ? EntityEventType.Updated : EntityEventType.Created;
                entities[entity.Id] = entity;
                // The handler runs after the entity is stored, so Get already returns the new
                // entity.
                EntityChanged?.Invoke(entity, eventType);
            }
        }
    }
}
