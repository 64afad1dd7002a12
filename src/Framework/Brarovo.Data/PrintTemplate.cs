using Brarovo.UI.PrintTemplates.Models.Common;

namespace Brarovo.Data
{
    /// <summary>A print template that users made for a kind of data.</summary>
    public class PrintTemplate : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public TemplateModelType ModelType { get; set; }
    }
}
