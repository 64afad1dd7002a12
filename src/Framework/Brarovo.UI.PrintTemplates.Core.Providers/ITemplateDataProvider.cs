/*
 * Declares what a template prints: untyped properties and a list of records.
 */
using System.Collections;

namespace Brarovo.UI.PrintTemplates.Core.Providers
{
    public interface ITemplateDataProvider
    {
        object Properties { get; }

        IList Records { get; }
    }
}
