/*
 * Holds one row of the menu report: a product, size and combo key for a department with its
 * current price and inclusion and the next change to them. It also exposes the display values that
 * IMenuReportRecord asks for. Product and Size are read through the combo key, and the next-price
 * fields are filled afterwards by the report helper.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.ReportUtils
{
    public class MenuReportRecord : IMenuReportRecord
    {
        public ProductSizeComboKey ProductSizeComboKey { get; private set; }
        public Product Product => ProductSizeComboKey.Product;
        public ProductSize Size => ProductSizeComboKey.ProductSize;
        
        public DepartmentEntity Department { get; private set; }
        public decimal Price { get; set; }
        public AssemblyChart AssemblyChart { get; set; }

        public decimal NextPrice { get; set; }
        /// <summary>
        /// Null means no later change has been found for this row.
        /// </summary>
        public DateTime? NextPriceDate { get; set; }
        public bool Included { get; set; }
        public bool NextIncluded { get; set; }

        #region IMenuReportRecord implementation

        /// <summary>
        /// Название блюда
        /// </summary>
        public string Name => ProductSizeComboKey.Product.NameLocal;

        /// <summary>
        /// Группа
        /// </summary>
        public string Group
        {
            get
            {
                // With no product or no parent group, the root group name is returned with three
                // leading spaces.
                if (Product == null || Product.Parent == null)
                {
                    return $"   {ProductGroup.rootGroupName}";
                }
                return Product.Parent.NameLocal;
            }
        }

        /// <summary>
        /// Информация об абстрактном расписании
        /// </summary>
        internal PeriodScheduleInfo Schedule { get; set; }

        /// <summary>
        /// Название расписания
        /// </summary>
        public string ScheduleName => Schedule != null ? Schedule.Name : String.Empty;
                
        public string SchedulePeriods { get; set; }

        public string DocumentNumber { get; set; }
        #endregion
        
        #region Constructor

        /// <summary>
        /// A new row starts as included now and later, with no next-price date. Price and NextPrice
        /// stay zero until set.
        /// </summary>
        public MenuReportRecord(ProductSizeComboKey productSizeKey, DepartmentEntity department)
        {
            ProductSizeComboKey = productSizeKey;
            Department = department;
            NextPriceDate = null;
            Included = true;
            NextIncluded = true;
        }

        public MenuReportRecord(ProductSizeComboKey productSizeKey, DepartmentEntity department, decimal price, string documentNumber = null)
            :this(productSizeKey, department)
        {
            // NextPrice starts equal to Price, so a row with no later change shows the same value
            // for both.
            Price = NextPrice = price;
            DocumentNumber = documentNumber;
        }

        #endregion
        
    }
}
