using System.Collections;
using System.Collections.Generic;

namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
    /// <summary>The print of a menu order: its header and a line a product and change.</summary>
    public class MenuChangeOrderTemplateContainer : IPrintTemplateContainer
    {
        public MenuChangeOrderTemplateContainer(MenuChangeOrderTemplateProperties properties, List<MenuChangeOrderTemplateItem> items,
            List<MenuChangeOrderTemplateItemObject> itemObjects)
        {
            TemplateProperties = properties;
            TemplateItems = items;
            TemplateItemObjects = itemObjects;
        }

        public MenuChangeOrderTemplateProperties TemplateProperties { get; }

        public List<MenuChangeOrderTemplateItem> TemplateItems { get; }

        /// <summary>The lines with the objects they are about, for the user's own print templates.</summary>
        public List<MenuChangeOrderTemplateItemObject> TemplateItemObjects { get; }

        public string Title => "Menu order";

        public object Properties => TemplateProperties;

        public IEnumerable Items => TemplateItems;
    }
}
