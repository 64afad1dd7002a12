using System;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    /// <summary>What all the price tags of a print show: the seller and the date.</summary>
    public interface IPriceTagProperties
    {
        JurPerson JurPerson { get; }

        DepartmentEntity DepartmentEntity { get; }

        DateTime Date { get; }
    }
}
