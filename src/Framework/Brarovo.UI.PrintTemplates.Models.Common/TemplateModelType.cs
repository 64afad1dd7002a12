namespace Brarovo.UI.PrintTemplates.Models.Common
{
    /// <summary>The kind of data a print template lays out.</summary>
    public enum TemplateModelType
    {
        MenuReport,
        PriceTag
    }
}
