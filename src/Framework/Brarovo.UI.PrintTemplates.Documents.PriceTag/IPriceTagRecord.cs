/*
 * Read-only source data of one price tag; PriceTagDataProvider turns each record into a row of
 * text.
 */
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public interface IPriceTagRecord
    {
        int Number { get; }

        string ProductName { get; }

        ProductSize ProductSize { get; }

        string Article { get; }

        decimal? Price { get; }

        AssemblyChart AssemblyChart { get; }
    }
}
