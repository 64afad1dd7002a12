/*
 * Turns a consolidated price list report into printable properties and one flat line per product,
 * header and subtitle. Subclasses decide whether header titles are departments or categories and
 * how many cells each header block takes in a product's data array. They also pick each line's
 * price, markup and cost from that block. Lines walks the headers in order and moves the offset
 * forward by each block's size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList
{
    public abstract class ConsolidatedPriceListTemplateContainer : IPrintTemplateContainer
    {
        protected ConsolidatedPriceListTemplateContainer(ConsolidatedPriceListReport report)
        {
            Report = report;
        }

        public ConsolidatedPriceListReport Report { get; }

        public abstract string Title { get; }

        public object Properties
        {
            get
            {
                var titles = Report.Headers.Select(header => header.Title).ToArray();
                // Subtitles are read from the first header alone, and no headers gives an empty
                // array.
                var subTitles = Report.Headers.Select(header => header.SubTitles).FirstOrDefault() ?? new string[0];
                // Titles and subtitles swap roles so that Departments and Categories receive the
                // matching lists in either layout.
                return HeadersAreDepartments
                    ? new ConsolidatedPriceListTemplateProperties(Report.Date.Date, titles, subTitles, Report.GroupData)
                    : new ConsolidatedPriceListTemplateProperties(Report.Date.Date, subTitles, titles, Report.GroupData);
            }
        }

        public IEnumerable Items
        {
            get
            {
                // Grouped reports sort by group code and then by product name under the current
                // culture; ungrouped reports sort by name only.
                var items = Report.GroupData
                    ? Report.Items.OrderBy(item => item.GroupCode).ThenBy(item => item.ProductName, StringComparer.CurrentCulture)
                    : Report.Items.OrderBy(item => item.ProductName, StringComparer.CurrentCulture);
                // ToList runs the lazy Lines iterator once, so the returned collection holds
                // finished lines.
                return items.SelectMany(Lines).ToList();
            }
        }

        protected abstract bool HeadersAreDepartments { get; }

        protected abstract int CellCount(ConsolidatedPriceListReportHeader header);

        protected abstract string[] Cells(string[] data, int offset, int subTitle, int subTitleCount);

        private IEnumerable<ConsolidatedPriceListTemplateItem> Lines(ConsolidatedPriceListReportItem item)
        {
            var offset = 0;
            foreach (var header in Report.Headers)
            {
                for (var i = 0; i < header.SubTitles.Length; i++)
                {
                    var cells = Cells(item.ProductData, offset, i, header.SubTitles.Length);
                    yield return new ConsolidatedPriceListTemplateItem
                    {
                        Group = item.GroupName,
                        Product = item.ProductName,
                        Article = item.ProductNumber,
                        Department = HeadersAreDepartments ? header.Title : header.SubTitles[i],
                        Category = HeadersAreDepartments ? header.SubTitles[i] : header.Title,
                        Price = cells[0],
                        MarkUp = cells[1],
                        Cost = cells[2]
                    };
                }
                // The offset advances once per header, after all of its subtitles, so each block
                // starts where the previous one ended; by department with two subtitles each,
                // blocks start at 0, 5 and 10.
                offset += CellCount(header);
            }
        }
    }
}
