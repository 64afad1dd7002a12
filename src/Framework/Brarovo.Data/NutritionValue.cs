/*
 * Energy, fat, fiber and carbohydrate amounts, each zero until set.
 */
namespace Brarovo.Data
{
    public class NutritionValue
    {
        public decimal EnergyAmount { get; set; }

        public decimal FatAmount { get; set; }

        public decimal FiberAmount { get; set; }

        public decimal CarbohydrateAmount { get; set; }
    }
}
