/*
 * Header values read once per price tag print: legal person, department and date.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Documents.PriceTag
{
    public interface IPriceTagProperties
    {
        JurPerson JurPerson { get; }

        DepartmentEntity DepartmentEntity { get; }

        DateTime Date { get; }
    }
}
