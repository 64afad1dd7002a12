namespace Brarovo.UI.PrintTemplates.Core.Interfaces
{
    /// <summary>A command that prints with a template.</summary>
    public interface ITemplateCommand
    {
        string Text { get; }

        void Execute();
    }
}
