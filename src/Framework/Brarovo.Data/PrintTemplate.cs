/*
 * A stored print template: a localizable name and the model type it prints.
 */
using Brarovo.UI.PrintTemplates.Models.Common;

namespace Brarovo.Data
{
    public class PrintTemplate : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public TemplateModelType ModelType { get; set; }
    }
}
