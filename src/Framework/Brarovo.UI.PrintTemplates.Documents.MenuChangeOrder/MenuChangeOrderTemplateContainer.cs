/*
 * Packages a menu order for printing with a fixed title, its properties and its items. Properties
 * and Items return the typed properties and the plain item list. The list of item objects is
 * exposed only through TemplateItemObjects.
 */
using System.Collections;
using System.Collections.Generic;

namespace Brarovo.UI.PrintTemplates.Documents.MenuChangeOrder
{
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

        public List<MenuChangeOrderTemplateItemObject> TemplateItemObjects { get; }

        public string Title => "Menu order";

        public object Properties => TemplateProperties;

        public IEnumerable Items => TemplateItems;
    }
}
