using System.Collections;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>A document ready to print: its title, its header fields and its rows.</summary>
    public interface IPrintTemplateContainer
    {
        string Title { get; }

        /// <summary>An object whose public properties are the header fields.</summary>
        object Properties { get; }

        /// <summary>The rows: objects whose public properties are the columns.</summary>
        IEnumerable Items { get; }
    }
}
