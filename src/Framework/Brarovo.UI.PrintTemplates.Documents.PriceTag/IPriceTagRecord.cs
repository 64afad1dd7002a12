using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    /// <summary>What a price tag shows of a product.</summary>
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
