namespace Brarovo.UI.PrintTemplates.Core.Interfaces
{
    /// <summary>A template: what is known of its layout.</summary>
    public interface ITemplatePackage
    {
        string Name { get; }
    }
}
