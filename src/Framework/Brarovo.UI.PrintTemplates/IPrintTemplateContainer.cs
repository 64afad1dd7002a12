/*
 * What a printable document hands to its template: a title, header properties and the items.
 */
using System.Collections;

namespace Brarovo.UI.PrintTemplates
{
    public interface IPrintTemplateContainer
    {
        string Title { get; }

        object Properties { get; }

        IEnumerable Items { get; }
    }
}
