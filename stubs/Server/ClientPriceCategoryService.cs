// Part of the back-office server stand-in: stores the price categories and numbers them.
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class ClientPriceCategoryService
    {
        private readonly ServerData data;
        private readonly EntitiesService entities;

        public ClientPriceCategoryService(ServerData data, EntitiesService entities)
        {
            this.data = data;
            this.entities = entities;
        }

        public IServiceMethodCall<string> GenerateNextCode()
        {
            return new InProcessCall<string>(() =>
                (data.All<ClientPriceCategory>().Select(c => int.TryParse(c.Code, out var code) ? code : 0).DefaultIfEmpty(0).Max() + 1).ToString());
        }

        public IServiceMethodCall CreateCategory(ByValue<ClientPriceCategory> category)
        {
            return new InProcessCall(() =>
            {
                if (data.Entities.ContainsKey(category.Value.Id))
                {
                    throw new BrarovoException("The price category already exists.");
                }
                Store(category.Value);
            });
        }

        public IServiceMethodCall UpdateCategory(ByValue<ClientPriceCategory> category)
        {
            return new InProcessCall(() =>
            {
                if (!(data.Entities.TryGetValue(category.Value.Id, out var stored) && stored is ClientPriceCategory))
                {
                    throw new BrarovoException("The price category does not exist.");
                }
                // Deleting and restoring are SetCategoriesDeleted's: an update keeps the stored state.
                category.Value.Deleted = stored.Deleted;
                Store(category.Value);
            });
        }

        public IServiceMethodCall SetCategoriesDeleted(ICollection<ClientPriceCategory> categories, bool deleted)
        {
            return new InProcessCall(() =>
            {
                var stored = categories.Select(c => (ClientPriceCategory)data.Entities[c.Id]).ToList();
                foreach (var category in stored)
                {
                    category.Deleted = deleted;
                }
                entities.Store(stored.ToArray<PersistedEntity>());
            });
        }

        private void Store(ClientPriceCategory category)
        {
            if (data.All<ClientPriceCategory>().Any(c => c.Code == category.Code && !c.Equals(category)))
            {
                throw new BrarovoException(string.Format("The code {0} is already taken by another price category.", category.Code));
            }
            entities.Store(category);
        }
    }
}
