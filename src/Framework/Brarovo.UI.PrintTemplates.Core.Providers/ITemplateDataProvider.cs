using System.Collections;

namespace Brarovo.UI.PrintTemplates.Core.Providers
{
    /// <summary>The data a template lays out: its header object and its records.</summary>
    public interface ITemplateDataProvider
    {
        object Properties { get; }

        IList Records { get; }
    }
}
