/*
 * Declares a template package that exposes only its name.
 */
namespace Brarovo.UI.PrintTemplates.Core.Interfaces
{
    public interface ITemplatePackage
    {
        string Name { get; }
    }
}
