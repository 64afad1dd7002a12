using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Pricing;
using DevExpress.XtraEditors;
using Xunit;

namespace Brarovo.Office.Tests
{
    /// <summary>Category prices made by pricing strategies, and prices calculated from the costs and markups of data.json.</summary>
    public class PricingTest
    {
        private static T Entity<T>(string id) where T : PersistedEntity
        {
            return EntityManager.INSTANCE.Get<T>(Guid.Parse("00000000-0000-0000-0000-00000000" + id));
        }

        private static decimal? Price(ProductPricesMarkupCalculator calculator, string product, string department, string size = null)
        {
            var key = new ProductSizeComboKey(Entity<Product>(product), size == null ? null : Entity<ProductSize>(size));
            Dictionary<DepartmentEntity, decimal> prices;
            decimal price;
            return calculator.DepartmentProductsPrices.TryGetValue(key, out prices) && prices.TryGetValue(Entity<DepartmentEntity>(department), out price)
                ? price
                : (decimal?)null;
        }

        [Theory]
        [InlineData("percent", 13.75)]
        [InlineData("absolute", 12.00)]
        [InlineData("rounding", 14.00)]
        public void CategoryPricesAreTheBasePricesMadeByTheStrategy(string kind, decimal expected)
        {
            using (Program.Start(StartTest.DataFile))
            {
                var strategy = kind == "percent" ? new PercentPricingStrategy(10)
                    : kind == "absolute" ? new AbsoluteValuePricingStrategy(-0.5m)
                    : (PricingStrategy)new RoundingPricingStrategy(new PercentPricingStrategy(10), new RoundRule(RoundMode.MATH, 0.5m));
                var orderKeys = new[] { "d001", "d002" }.Select(d => new PriceListItemKey(Entity<DepartmentEntity>(d), Entity<Product>("2001"), null, null, null))
                    .ToDictionary(key => key, key => 12.50m);
                var templateKey = new ProductSizeKey(Entity<Product>("2003"), Entity<ProductSize>("3002"));

                var orderPrices = ServiceClientFactory.PricingService.CalculatePricesForCategory(orderKeys, strategy).CallSync();
                var templatePrices = ServiceClientFactory.PricingService.CalculatePricesForCategoryForMenuTemplate(
                    new Dictionary<ProductSizeKey, decimal> { { templateKey, 12.50m } }, strategy).CallSync();

                Assert.Equal(orderKeys.Keys.OrderBy(k => k.Department.NameLocal), orderPrices.Keys.OrderBy(k => k.Department.NameLocal));
                Assert.All(orderPrices.Values, price => Assert.Equal(expected, price));
                Assert.Equal(expected, templatePrices[new ProductSizeKey(Entity<Product>("2003"), Entity<ProductSize>("3002"))]);
            }
        }

        [Fact]
        public void PricesAreTheCostsOfTheDateWithThePlannedMarkups()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var keys = new[] { "2f01", "2f03", "2001" }.Select(p => new ProductSizeComboKey(Entity<Product>(p)))
                    .Concat(new[] { new ProductSizeComboKey(Entity<Product>("2f02"), Entity<ProductSize>("3002")) });
                var december = new ProductPricesMarkupCalculator(null, keys, new DateTime(2026, 12, 11), new PricingOptionsDialogModel());
                var january = new ProductPricesMarkupCalculator(null, keys, new DateTime(2027, 1, 5),
                    new PricingOptionsDialogModel { RoundRule = new RoundRule(RoundMode.MATH, 0.1m) });

                Assert.True(december.TryCalculate(null));
                Assert.True(january.TryCalculate(new[] { Entity<DepartmentEntity>("d001") }));

                Assert.Equal(10.00m, Price(december, "2f01", "d001"));
                Assert.Equal(11.00m, Price(december, "2f01", "d002"));
                Assert.Equal(9.90m, Price(december, "2f02", "d002", "3002"));
                Assert.Equal(2.53m, Price(december, "2f03", "d001"));
                Assert.Null(Price(december, "2001", "d001"));
                Assert.Equal(2.8m, Price(january, "2f03", "d001"));
                Assert.Null(Price(january, "2f01", "d002"));
            }
        }

        [Fact]
        public void AGivenMarkupAndTheCategoryStrategyMakeTheCategoryPrices()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var keys = new[] { new ProductSizeComboKey(Entity<Product>("2001")), new ProductSizeComboKey(Entity<Product>("2002")) };
                var options = new PricingOptionsDialogModel { MarkupPercent = 100, RoundRule = new RoundRule(RoundMode.MATH, 0.01m) };
                var calculator = new ProductPricesMarkupCalculator(Entity<ClientPriceCategory>("5001"), keys, new DateTime(2026, 12, 11), options);

                Assert.True(calculator.TryCalculate(null));

                Assert.Equal(9.29m, Price(calculator, "2001", "d001"));
                Assert.Equal(8.28m, Price(calculator, "2002", "d001"));
                Assert.Null(Price(calculator, "2002", "d002"));
            }
        }

        [Fact]
        public void CostsOfTheServerAreGivenToEachSizeOfAProduct()
        {
            using (Program.Start(StartTest.DataFile))
            {
                var costs = ProductPricesMarkupCalculator.ReformatCalculatedPrices(ProductPricesMarkupCalculator.GetCostsFromServer(new DateTime(2026, 12, 11)));

                foreach (var size in new[] { "3001", "3002" })
                {
                    Assert.Equal(3.30m, costs[new ProductSizeComboKey(Entity<Product>("2f02"), Entity<ProductSize>(size))][Entity<DepartmentEntity>("d002")].Value);
                }
                Assert.Equal(5.16m, costs[new ProductSizeComboKey(Entity<Product>("2001"))][Entity<DepartmentEntity>("d001")].Value);
            }
        }

        [Fact]
        public void TheDialogReturnsTheOptionsChosenForAMenuTemplate()
        {
            using (var mainForm = Program.Start(StartTest.DataFile, Edition.Chain))
            {
                mainForm.Show();
                using (var dialog = new PricingOptionsDialog(PricingOptionsDialog.VisualMode.MenuTemplateMode))
                {
                    var result = DialogResult.None;
                    Ui.WithDialog<PricingOptionsDialog>(() => result = dialog.ShowDialog(mainForm), shown =>
                    {
                        Ui.Find<RadioButton>(shown, "radioMarkup").Checked = true;
                        Ui.Find<TextEdit>(shown, "textEditMarkup").Text = "50";
                        Ui.Find<TextEdit>(shown, "textEditRound").Text = "0.5";
                        Ui.Find<ComboBoxEdit>(shown, "comboBoxDepartment").EditValue = Entity<DepartmentEntity>("d002");
                        Ui.Find<RadioButton>(shown, "radioCellsWithPrice").Checked = true;
                        Ui.Find<SimpleButton>(shown, "buttonOk").PerformClick();
                    });

                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(50m, dialog.Result.MarkupPercent);
                    Assert.Equal(0.5m, dialog.Result.RoundRule.Precision);
                    Assert.Equal(Entity<DepartmentEntity>("d002"), dialog.Department);
                    Assert.False(dialog.IsForAllMenuTemplateItems);
                }
            }
        }

        [Fact]
        public void AMarkupOutOfRangeKeepsTheDialogOpen()
        {
            using (var mainForm = Program.Start(StartTest.DataFile))
            {
                mainForm.Show();
                using (var dialog = new PricingOptionsDialog(PricingOptionsDialog.VisualMode.EvalMarkup))
                {
                    XtraMessageBox.TestAnswer = DialogResult.OK;
                    Ui.WithDialog<PricingOptionsDialog>(() => dialog.ShowDialog(mainForm), shown =>
                    {
                        Ui.Find<RadioButton>(shown, "radioMarkup").Checked = true;
                        Ui.Find<TextEdit>(shown, "textEditMarkup").Text = "-150";
                        Ui.Find<SimpleButton>(shown, "buttonOk").PerformClick();
                        Assert.Equal(DialogResult.None, shown.DialogResult);
                    });
                    XtraMessageBox.TestAnswer = null;

                    Assert.Equal("The markup must be a number from -100% to 1000000%.", XtraMessageBox.LastText);
                    Assert.Null(dialog.Result);
                    Assert.Null(dialog.IsForAllMenuTemplateItems);
                }
            }
        }
    }
}
