namespace Brarovo.Data
{
    /// <summary>The food value of a portion: energy in kcal, fat, fiber and carbohydrates in grams.</summary>
    public class NutritionValue
    {
        public decimal EnergyAmount { get; set; }

        public decimal FatAmount { get; set; }

        public decimal FiberAmount { get; set; }

        public decimal CarbohydrateAmount { get; set; }
    }
}
