// Part of the back-office server stand-in: the store's figures, here the operating costs and the stock movements of the products.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class StoreService
    {
        private readonly ServerData data;

        public StoreService(ServerData data)
        {
            this.data = data;
        }

        /// <summary>
        /// The cost of a unit of each product in each of the departments on the date: the latest cost of the product
        /// there dated on or before it. A product without such a cost is missing; one whose cost could not be worked
        /// out has no value.
        /// </summary>
        public IServiceMethodCall<Dictionary<DepartmentEntity, Dictionary<Product, EvaluableDecimalValue>>> GetOperatingCostsForDateAndDepartments(
            DateTime date, List<DepartmentEntity> departments)
        {
            return new InProcessCall<Dictionary<DepartmentEntity, Dictionary<Product, EvaluableDecimalValue>>>(() =>
                departments.Distinct().ToDictionary(department => department, department => data.All<ProductCost>()
                    .Where(cost => !cost.Deleted && cost.Department.Equals(department) && cost.DateFrom <= date)
                    .GroupBy(cost => cost.Product)
                    .ToDictionary(costs => costs.Key, costs => new EvaluableDecimalValue(costs.OrderBy(cost => cost.DateFrom).Last().Cost))));
        }

        public IServiceMethodCall<List<StockMovement>> GetProductMovements(Product product, DepartmentEntity department, DateTime to)
        {
            return new InProcessCall<List<StockMovement>>(() => data.All<StockMovement>()
                .Where(movement => !movement.Deleted && (product == null || movement.Product.Equals(product)) && movement.Date <= to
                                   && (department == null || movement.Department.Equals(department)))
                .OrderBy(movement => movement.Date).ToList());
        }
    }
}
