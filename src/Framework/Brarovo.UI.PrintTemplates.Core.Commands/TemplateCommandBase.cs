/*
 * Wraps one template's presenter data as a command whose text is that data's display string and
 * whose Execute passes the data to the director for printing.
 */
using Brarovo.UI.PrintTemplates.Core.Interfaces;

namespace Brarovo.UI.PrintTemplates.Core.Commands
{
    public class TemplateCommandBase : ITemplateCommand
    {
        private readonly TemplateDirector director;

        public TemplateCommandBase(TemplateDirector director, TemplatePresenterData presenterData)
        {
            this.director = director;
            PresenterData = presenterData;
        }

        public TemplatePresenterData PresenterData { get; }

        public string Text => PresenterData.ToString();

        public void Execute()
        {
            director.Print(PresenterData);
        }
    }
}
