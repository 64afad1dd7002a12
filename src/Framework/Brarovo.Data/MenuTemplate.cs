/*
 * A persisted menu template: name, comment, period schedule and price table. Its copy methods
 * duplicate the price table rows but share the other referenced objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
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

        public DiscountPeriod PeriodSchedule { get; set; }

        public List<MenuTemplateItem> PriceTable { get; set; }

        public DateTime Created { get; set; }

        public User UserCreated { get; set; }

        public Guid? FranchiseMasterId { get; set; }

        public Guid? FranchiseUniqueId { get; set; }

        public bool IsSavedEntity { get; internal set; }

        /// <summary>
        /// When Name is null or empty, Trim drops the trailing space and leaves just the prefix.
        /// </summary>
        public string FullCaption => string.Format("Menu template {0}", Name).Trim();

        public object CreateCopy()
        {
            var copy = (MenuTemplate)DeepClone(Id);
            // The copy is marked unsaved even though it keeps the original Id.
            copy.IsSavedEntity = false;
            return copy;
        }

        public object DeepClone(Guid id)
        {
            var copy = (MenuTemplate)MemberwiseClone();
            copy.Id = id;
            // Each row is rebuilt through the MenuTemplateItem copy constructor; a null table
            // stays null.
            copy.PriceTable = PriceTable?.Select(item => new MenuTemplateItem(item)).ToList();
            return copy;
        }
    }
}
