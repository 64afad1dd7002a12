/*
 * Four nutrition amounts attached to a PLU entry, all fixed at construction and kept as decimals.
 */
namespace Brarovo.Data
{
    public class SendPluItemNutritionValue
    {
        public SendPluItemNutritionValue(decimal energyAmount, decimal fiberAmount, decimal fatAmount, decimal carbohydrateAmount)
        {
            EnergyAmount = energyAmount;
            FiberAmount = fiberAmount;
            FatAmount = fatAmount;
            CarbohydrateAmount = carbohydrateAmount;
        }

        public decimal EnergyAmount { get; }

        public decimal FiberAmount { get; }

        public decimal FatAmount { get; }

        public decimal CarbohydrateAmount { get; }
    }
}
