using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>A chain's ready-made menu: products with their base and category prices, from which menu orders are made.</summary>
    public class MenuTemplate : PersistedEntity
    {
        private MenuTemplate()
        {
        }

        public MenuTemplate(Guid id) : base(id)
        {
        }

        public string Name { get; set; }

        public string Comment { get; set; }

        /// <summary>The schedule the template's prices apply in; null when they apply all day.</summary>
        public DiscountPeriod PeriodSchedule { get; set; }

        public List<MenuTemplateItem> PriceTable { get; set; }

        public DateTime Created { get; set; }

        public User UserCreated { get; set; }

        /// <summary>The template of the franchise master this one was taken from; null for the chain's own.</summary>
        public Guid? FranchiseMasterId { get; set; }

        public Guid? FranchiseUniqueId { get; set; }

        /// <summary>Whether the server has stored the template.</summary>
        public bool IsSavedEntity { get; internal set; }

        public string FullCaption => string.Format("Menu template {0}", Name).Trim();

        /// <summary>A copy to be saved as a new template: the server has not stored it.</summary>
        public object CreateCopy()
        {
            var copy = (MenuTemplate)DeepClone(Id);
            copy.IsSavedEntity = false;
            return copy;
        }

        /// <summary>A copy with the given Id whose rows are copies too.</summary>
        public object DeepClone(Guid id)
        {
            var copy = (MenuTemplate)MemberwiseClone();
            copy.Id = id;
            copy.PriceTable = PriceTable?.Select(item => new MenuTemplateItem(item)).ToList();
            return copy;
        }
    }
}
