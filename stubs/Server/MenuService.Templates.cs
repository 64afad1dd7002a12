// Part of the back-office server stand-in: stores the menu templates and makes menu orders from them.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public partial class MenuService
    {
        private readonly DocumentService documents;

        public MenuService(ServerData data, DocumentService documents) : this(data)
        {
            this.documents = documents;
        }

        public IServiceMethodCall<List<MenuTemplate>> GetMenuTemplates(DateTime from, DateTime to)
        {
            return new InProcessCall<List<MenuTemplate>>(() => data.All<MenuTemplate>()
                .Where(template => template.Created.Date >= from.Date && template.Created.Date <= to.Date)
                .Select(Copy).ToList());
        }

        public IServiceMethodCall<MenuTemplate> GetMenuTemplate(Guid id)
        {
            return new InProcessCall<MenuTemplate>(() => Copy(StoredTemplate(id)));
        }

        public IServiceMethodCall SetMenuTemplateDeleted(Guid id, bool deleted)
        {
            return new InProcessCall(() => StoredTemplate(id).Deleted = deleted);
        }

        public IServiceMethodCall SaveOrUpdateMenuTemplate(ByValue<MenuTemplate> template)
        {
            return new InProcessCall(() =>
            {
                var copy = Copy(template.Value);
                var stored = data.All<MenuTemplate>().FirstOrDefault(t => t.Id == copy.Id);
                copy.Created = stored?.Created ?? DateTime.Now;
                copy.UserCreated = stored?.UserCreated ?? data.All<User>().First(user => user.Login == data.UserLogin);
                data.Entities[copy.Id] = copy;
            });
        }

        public IServiceMethodCall CreateMenuOrdersFromTemplate(Guid templateId, DateTime dateFrom, DateTime? dateTo,
            ICollection<DepartmentEntity> departments)
        {
            return new InProcessCall(() =>
            {
                var template = Copy(StoredTemplate(templateId));
                foreach (var department in departments)
                {
                    documents.SaveOrUpdateDocumentWithNumberValidation(CreateMenuOrder(template, department, dateFrom, dateTo)).CallSync();
                }
            });
        }

        private TreeMenuChangeDocument CreateMenuOrder(MenuTemplate template, DepartmentEntity department, DateTime dateFrom, DateTime? dateTo)
        {
            var number = documents.GetNextDocumentNumber(DocumentType.MENU_CHANGE).CallSync();
            var order = new TreeMenuChangeDocument(Guid.NewGuid(), dateFrom.Date, number, DocumentStatus.New, dateTo ?? DateTime.MaxValue);
            order.Schedule = template.PeriodSchedule?.ExtractPeriodScheduleInfo();
            foreach (var line in template.PriceTable)
            {
                var item = new TreeMenuChangeDocumentItem(Guid.NewGuid(), order, order.Items.Count, line.Product, line.ProductSize, null, null, null,
                    line.PriceForBaseCategory.HasValue, line.PriceForBaseCategory, new CachedSwitchable<TaxCategory>(false, null), null);
                item.Departments.Add(department);
                foreach (var category in data.All<ClientPriceCategory>().Where(c => !c.Deleted))
                {
                    var included = line.PricesForCategories.TryGetValue(category, out var price);
                    if (included)
                    {
                        item.PricesForCategories[category] = price;
                    }
                    if (included || item.Including)
                    {
                        item.IncludeForCategories[category] = included;
                    }
                }
                order.Items.Add(item);
            }
            return order;
        }

        private MenuTemplate StoredTemplate(Guid id)
        {
            return data.All<MenuTemplate>().FirstOrDefault(t => t.Id == id) ?? throw new BrarovoException("The menu template does not exist.");
        }

        private static MenuTemplate Copy(MenuTemplate template)
        {
            var copy = (MenuTemplate)template.DeepClone(template.Id);
            copy.PriceTable = copy.PriceTable ?? new List<MenuTemplateItem>();
            copy.IsSavedEntity = true;
            return copy;
        }
    }
}
