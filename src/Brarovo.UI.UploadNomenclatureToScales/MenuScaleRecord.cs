/*
 * Adapts a menu report record into a per-product row for scale upload, keyed by product alone with
 * the other key parts null, and exposes product fields such as code, number, tare weight and
 * shelf-life value.
 */
using System.Linq;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.UI.ReportUtils;

namespace Brarovo.UI.UploadNomenclatureToScales
{
    public class MenuScaleRecord : MenuReportRecord
    {
        /// <summary>
        /// Only the product survives from the source key, so any size or combo in it is dropped;
        /// department and price are copied.
        /// </summary>
        public MenuScaleRecord(MenuReportRecord record)
            : base(new ProductSizeComboKey(record.Product, null, null, null), record.Department, record.Price)
        { }

        public MenuScaleRecord(Brarovo.Data.Product product, DepartmentEntity department)
            : base(new ProductSizeComboKey(product, null, null, null), department)
        { }

        public MenuScaleRecord(Brarovo.Data.Product product, DepartmentEntity department, decimal price)
            : base(new ProductSizeComboKey(product, null, null, null), department, price)
        { }

        public string Code
        {
            get { return Product.Code; }
        }

        public string Num
        {
            get { return Product.Num; }
        }

        public decimal WeightTare
        {
            get
            {
                // Tare is the weight of the first container that is not deleted, is used in front
                // and weighs more than zero; with none found, FirstOrDefault returns 0.
                var namedContainer = Product.Containers
                    .Where(container => !container.Deleted && container.UseInFront && container.ContainerWeight > decimal.Zero)
                    .Select(container => container.ContainerWeight);
                return namedContainer.FirstOrDefault();
            }
        }

        public long ExpirationDate
        {
            get { return Product.ExpirationDate.GetValueOrFakeDefault(); }
        }

        public bool UseBalanceForSell
        {
            get { return Product.UseBalanceForSell; }
        }
    }
}
