using System;

namespace Brarovo.Data
{
    /// <summary>A product as a scale stores it, under its PLU number.</summary>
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

        public Guid ProductId { get; }

        /// <summary>The first digits of the label's barcode: weight goods and piece goods have their own.</summary>
        public string BarcodePrefix { get; }

        /// <summary>The product's quick code, the rest of the label's barcode.</summary>
        public int QuickCode { get; }

        /// <summary>The PLU number.</summary>
        public int ItemNo { get; }

        public string Name { get; }

        /// <summary>The price, ×100.</summary>
        public long Price { get; }

        /// <summary>The weight of the container, ×1000; -1 for piece goods.</summary>
        public long Tare { get; }

        public long ExpirationDate { get; }

        public string Description { get; }

        /// <summary>The food value as text, printed on the label.</summary>
        public string FoodValue { get; }

        /// <summary>Null when the product has no food value.</summary>
        public SendPluItemNutritionValue NutritionValue { get; }
    }
}
