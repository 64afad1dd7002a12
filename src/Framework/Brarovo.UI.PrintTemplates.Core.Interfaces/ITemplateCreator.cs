/*
 * Declares how a template package and data provider become a print container.
 */
using Brarovo.UI.PrintTemplates.Core.Providers;

namespace Brarovo.UI.PrintTemplates.Core.Interfaces
{
    public interface ITemplateCreator
    {
        IPrintTemplateContainer CreateContainer(ITemplatePackage package, ITemplateDataProvider dataProvider);
    }
}
