using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.UI.Common.Schedules;
using Xunit;

namespace Brarovo.Office.Tests
{
    public class ScheduleComboTest
    {
        [Fact]
        public void AChoiceOfTheUserIsAnnouncedAndMayBeRefused()
        {
            using (var mainForm = Program.Start(StartTest.DataFile))
            {
                var combo = new PeriodScheduleInfoComboEdit();
                mainForm.Controls.Add(combo);
                mainForm.Show();
                var lunch = EntityManager.INSTANCE.GetAll<DiscountPeriod>().Single(p => p.NameLocal == "Lunch").ExtractPeriodScheduleInfo();
                var changes = new List<string>();
                var refuse = true;
                combo.EditValueChanging += (sender, e) =>
                {
                    changes.Add(((ValueWithDescription<PeriodScheduleInfo>)e.OldValue).Description + ">" + ((ValueWithDescription<PeriodScheduleInfo>)e.NewValue).Description);
                    e.Cancel = refuse;
                };
                combo.EditValueChanged += (sender, e) => changes.Add("changed to " + combo.EditValue);

                combo.EditValue = lunch;
                combo.SelectedIndex = 1;
                refuse = false;
                combo.SelectedIndex = 0;

                Assert.Equal(new[] { string.Empty, "Happy hour", "Lunch" }, combo.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(new[] { "changed to Lunch", "Lunch>Happy hour", "Lunch>", "changed to " }, changes);
                Assert.Null(combo.EditValue);
            }
        }
    }
}
