/*
 * Turns menu report records and settings into the anonymous objects a print template reads through
 * Properties and Records. A missing department or size becomes null. A missing price category is
 * shown as the base price list caption, and a product without an output comment gets an empty
 * string.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.Core.Providers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.ReportUtils
{
    public class MenuReportDataProvider : ITemplateDataProvider
    {
        public MenuReportDataProvider(List<IMenuReportRecord> records, IMenuReportProperties properties, Dictionary<Product, string> outputComments)
        {
            Properties = new
            {
                properties.Date,
                Department = properties.SelectedDepartment?.NameLocal,
                PriceCategory = properties.UserSelectedPriceCategory?.NameLocal ?? Resources.BasePriceList,
                Schedules = properties.ScheduleNames
            };
            // The records are projected once, in the given order, when the provider is built.
            Records = records.Select(r => new
            {
                r.Group,
                r.Name,
                Size = r.ProductSizeComboKey.ProductSize?.NameLocal,
                Output = outputComments.TryGetValue(r.ProductSizeComboKey.Product, out var output) ? output : string.Empty,
                r.ScheduleName,
                r.SchedulePeriods,
                r.Price,
                r.DocumentNumber
            }).ToList();
        }

        public object Properties { get; }

        public IList Records { get; }
    }
}
