/*
 * Supplies completion items for every persisted entity of type T, each described and sorted by its
 * ToString text and carrying the entity itself as the value.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    public class EntityCompletionModel<T> : ICompletionDataModel where T : PersistedEntity
    {
        private readonly bool withDeleted;

        public EntityCompletionModel(bool withDeleted)
        {
            this.withDeleted = withDeleted;
        }

        public IEnumerable<ValueWithDescription<object>> GetItems()
        {
            // The entity set is fetched anew on each call, and deleted entities are left out when
            // withDeleted is false. Items are sorted by their text in the default current-culture
            // string order.
            return (withDeleted ? EntityManager.INSTANCE.GetAll<T>() : EntityManager.INSTANCE.GetAllNotDeleted<T>())
                .OrderBy(entity => entity.ToString())
                .Select(entity => new ValueWithDescription<object>(entity.ToString(), entity));
        }
    }
}
