/*
 * Turns menu records into per-department lists of numbered dish records and opens the price-tag
 * form for them. Both public overloads first reduce their records to a dictionary keyed by
 * department with GetAllPrices. They then hand it to the private PrintPriceTags, which shows the
 * form modally or, when the dictionary has no keys, shows an info message. Every dish record is
 * appended through AddDishRecord, which numbers entries per department in the order they are
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.PrintTemplates.Documents.PriceTag;
using Brarovo.UI.Properties;
using Brarovo.UI.ReportUtils;

namespace Brarovo.UI.PriceTags
{
    internal class PriceTagsHelper
    {
        public static void PrintPriceTags(XtraUserControl target, DateTime date, IEnumerable<MenuReportRecord> records, DepartmentEntity department, MenuReportRepository repository)
        {
            var recordsToShow = GetAllPrices(records, department);
            // The single department is wrapped in a one-element list to match the shared printing
            // overload.
            PrintPriceTags(target, date, recordsToShow, new List<DepartmentEntity> { department}, repository);
        }

        public static void PrintPriceTags(XtraUserControl target, DateTime date, IEnumerable<MenuChangeRecord> records, List<DepartmentEntity> departmentEntities, MenuReportRepository repository)
        {
            var recordsToShow = GetAllPrices(records);
            PrintPriceTags(target, date, recordsToShow, departmentEntities, repository);
        }

        private static Dictionary<DepartmentEntity, List<DishRecord>> GetAllPrices(IEnumerable<MenuChangeRecord> records)
        {
            // Keeps only records that have a non-empty key and belong to no combo group or combo
            // size, so combo entries are left out.
            var reportRecords = records.Where(rec => !rec.ProductSizeComboKey.IsEmpty()).Where(rec => rec.ProductSizeComboKey.ComboGroup == null && rec.ProductSizeComboKey.ComboSize == null);
            var result = new Dictionary<DepartmentEntity, List<DishRecord>>();

            var departments = new List<DepartmentEntity>();

            foreach (var record in reportRecords)
            {
                foreach (var departmentPriceRecord in record.DepartmentPriceList.Where(price => price.Department != null))
                {
                    // A list is created the first time a department appears, even if none of its
                    // prices end up included, so an empty list still makes PrintPriceTags show the
                    // form.
                    if (!departments.Contains(departmentPriceRecord.Department))
                    {
                        departments.Add(departmentPriceRecord.Department);
                        result[departmentPriceRecord.Department] = new List<DishRecord>();
                    }

                    bool include = false;
                    decimal price = 0;
                    // The base price list, or a missing category flag, means the department's own
                    // Included and Price apply; otherwise the category values override them.
                    // Example: not the base list, IncludedInCategory true, CategoryPrice 120 and
                    // Included false give a tag priced 120.
                    if (departmentPriceRecord.CategoryProvider.IsBasePriceList || !departmentPriceRecord.IncludedInCategory.HasValue)
                    {
                        include = departmentPriceRecord.Included;
                        if (include)
                        {
                            price = departmentPriceRecord.Price.Value;
                        }
                    }
                    else
                    {
                        include = departmentPriceRecord.IncludedInCategory.Value;
                        if (include)
                        {
                            price = departmentPriceRecord.CategoryPrice.Value;
                        }
                    }

                    if (include)
                    {
                        AddDishRecord(result, departmentPriceRecord.Department, record.ProductSizeComboKey, price);
                    }
                }
            }

            return result;
        }

        private static Dictionary<DepartmentEntity, List<DishRecord>> GetAllPrices(IEnumerable<MenuReportRecord> records, DepartmentEntity department)
        {
            // Records without a product are dropped; if none remain, the empty dictionary leads to
            // the not-selected message.
            var reportRecords = records.Where(rec => rec.Product != null);

            var result = new Dictionary<DepartmentEntity, List<DishRecord>>();
            var menuReportRecords = reportRecords.ToList();
            if (menuReportRecords.IsEmpty())
            {
                return result;
            }
            // Only the passed department gets a list, created before any record is added.
            result[department] = new List<DishRecord>();
            ProcessPrices(result, menuReportRecords);

            return result;
        }

        private static void ProcessPrices(Dictionary<DepartmentEntity, List<DishRecord>> result,
            IEnumerable<MenuReportRecord> menuReportRecords)
        {
            foreach (var record in menuReportRecords)
            {
                // Records not included get no tag and use up no number.
                if (record.Included)
                {
                    AddDishRecord(result, record.Department, record.ProductSizeComboKey, record.Price,
                        record.AssemblyChart);
                }
            }
        }

        private static void AddDishRecord(Dictionary<DepartmentEntity, List<DishRecord>> result, DepartmentEntity department,
            ProductSizeComboKey productSizeKey, decimal? price, AssemblyChart assemblyChart = null)
        {
            // Number is read before the add, so it runs 1, 2, 3 within each department; a list
            // already holding two records gives the next one Number 3. Price stays nullable here,
            // and the assembly chart is set only on the menu report path.
            result[department].Add(new DishRecord
            {
                Product = productSizeKey.Product,
                ProductSize = productSizeKey.ProductSize,
                ProductName = productSizeKey.Product.NameLocal,
                Article = productSizeKey.Product.Num,
                Price = price,
                Number = result[department].Count + 1,
                AssemblyChart = assemblyChart
            });
        }

        private static void PrintPriceTags(XtraUserControl target, DateTime date, Dictionary<DepartmentEntity, List<DishRecord>> recordsToShow, List<DepartmentEntity> departmentEntities, MenuReportRepository repository)
        {
            // Any counts departments, not dishes, so a department with an empty list still opens
            // the form.
            if (recordsToShow.Any())
            {
                using (var priceTagsForm = new PriceTagsForm(date, recordsToShow, departmentEntities, repository))
                    priceTagsForm.ShowDialog();
            }
            else
            {
                GuiUtil.ShowInfoMessage(target, Resources.MenuChangesDocumentEditorSelectElements, Resources.MenuChangesDocumentEditorElementsNotSelected);
            }
        }
    }
}
