/*
 * Kinds of template model: menu report or price tag.
 */
namespace Brarovo.UI.PrintTemplates.Models.Common
{
    public enum TemplateModelType
    {
        MenuReport,
        PriceTag
    }
}
