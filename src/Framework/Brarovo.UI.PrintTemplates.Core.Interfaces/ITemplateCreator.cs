using Brarovo.UI.PrintTemplates.Core.Providers;

namespace Brarovo.UI.PrintTemplates.Core.Interfaces
{
    /// <summary>Lays out the data of a provider with a template into a document.</summary>
    public interface ITemplateCreator
    {
        IPrintTemplateContainer CreateContainer(ITemplatePackage package, ITemplateDataProvider dataProvider);
    }
}
