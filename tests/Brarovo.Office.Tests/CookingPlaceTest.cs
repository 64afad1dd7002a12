using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using DevExpress.XtraEditors;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class CookingPlaceTest
    {
        [Fact]
        public void TheChosenCookingPlaceIsSetOnTheServerAndReachesTheScreensThatListen()
        {
            using (var mainForm = Program.Start(StartTest.DataFile))
            {
                mainForm.Show();
                var products = EntityManager.INSTANCE.GetAll<Product>();
                var curry = products.Find(p => p.NameLocal == "Chicken curry");
                var stroganoff = products.Find(p => p.NameLocal == "Beef stroganoff");
                var kitchen = EntityManager.INSTANCE.GetAll<CookingPlaceType>().Find(c => c.NameLocal == "Kitchen");
                var heard = new List<Tuple<Product, EntityEventType>>();
                var screen = new UserControl();
                screen.SubscribeEntityListener<Product>((product, eventType) => heard.Add(Tuple.Create(product, eventType)));

                Ui.WithDialog<SelectCookingPlace>(() => new SelectCookingPlace(new[] { stroganoff, curry }).ShowDialog(mainForm), dialog =>
                {
                    Ui.Find<ComboBoxEdit>(dialog, "comboBoxCookingPlace0").EditValue = kitchen;
                    Ui.Find<SimpleButton>(dialog, "buttonOk").PerformClick();
                });
                screen.Dispose();
                Ui.WithDialog<SelectCookingPlace>(() => new SelectCookingPlace(curry).ShowDialog(mainForm),
                    dialog => Ui.Find<SimpleButton>(dialog, "buttonCancel").PerformClick());

                Assert.Equal(kitchen, stroganoff.CookingPlaceType);
                Assert.Equal("Bar", curry.CookingPlaceType.NameLocal);
                Assert.Equal(new[] { Tuple.Create(stroganoff, EntityEventType.Change), Tuple.Create(curry, EntityEventType.Updated) }, heard);
            }
        }
    }
}
