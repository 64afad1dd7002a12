/*
 * Declares a command with display text and an Execute action.
 */
namespace Brarovo.UI.PrintTemplates.Core.Interfaces
{
    public interface ITemplateCommand
    {
        string Text { get; }

        void Execute();
    }
}
