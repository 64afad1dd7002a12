/*
 * Prints presenter data by building its container and showing it as a report through the shared
 * print template provider.
 */
using System.Windows.Forms;

namespace Brarovo.UI.PrintTemplates.Core
{
    public class TemplateDirector
    {
        public TemplateDirector(Control owner)
        {
            Owner = owner;
        }

        public Control Owner { get; }

        public void Print(TemplatePresenterData presenterData)
        {
            PrintTemplateProvider.Instance.ShowReport(presenterData.CreateContainer(), false);
        }
    }
}
