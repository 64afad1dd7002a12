/*
 * One PLU entry sent to a scale, fixed at construction: identification, barcode prefix, quick code
 * and item number, name and description, price and tare as scaled integers, expiration value and
 * nutrition data. The constructor takes every value and no property can change afterwards, so a
 * changed entry means building a new one.
 */
using System;

namespace Brarovo.Data
{
    public class SendPluItem
    {
        public SendPluItem(Guid productId, string barcodePrefix, int quickCode, int itemNo, string name, long price, long tare,
            long expirationDate, string description, string foodValue, SendPluItemNutritionValue nutritionValue)
        {
            ProductId = productId;
            BarcodePrefix = barcodePrefix;
            QuickCode = quickCode;
            ItemNo = itemNo;
            Name = name;
            Price = price;
            Tare = tare;
            ExpirationDate = expirationDate;
            Description = description;
            FoodValue = foodValue;
            NutritionValue = nutritionValue;
        }

        /// <summary>
        /// The product this entry is built from, echoed back by id.
        /// </summary>
        public Guid ProductId { get; }

        public string BarcodePrefix { get; }

        public int QuickCode { get; }

        public int ItemNo { get; }

        public string Name { get; }

        /// <summary>The price, ×100.</summary>
        public long Price { get; }

        /// <summary>The weight of the container, ×1000; -1 for piece goods.</summary>
        public long Tare { get; }

        /// <summary>
        /// A plain number with no unit stated here; it is passed through unchanged.
        /// </summary>
        public long ExpirationDate { get; }

        public string Description { get; }

        public string FoodValue { get; }

        public SendPluItemNutritionValue NutritionValue { get; }
    }
}
