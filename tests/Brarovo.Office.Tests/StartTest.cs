using System;
using System.IO;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Office.Tests
{
    public class StartTest
    {
        public static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");

        [Theory]
        [InlineData(null, true)]
        [InlineData(Edition.Chain, false)]
        public void StartLoadsTheDataLogsInAndOpensTheMainWindow(Edition? edition, bool isRms)
        {
            using (var mainForm = Program.Start(DataFile, edition))
            {
                Assert.Equal("admin", ServerSession.CurrentSession.GetCurrentUser().Login);
                Assert.True(Permission.CAN_ACCESS_MENU_ORDERS.IsAllowedForCurrentUser);
                Assert.Equal(isRms, VisualConfiguration.INSTANCE.IsRMS);
                Assert.Equal(3, EntityManager.INSTANCE.GetAllNotDeleted<DepartmentEntity>().Count);
                Assert.Equal("Pizza", EntityManager.INSTANCE.GetAll<Product>().Find(p => p.Num == "201").Parent.NameLocal);
                Assert.Same(mainForm, MainFormInstance.MainForm);
                Assert.Equal("Menu report", UI.Properties.Resources.MenuReportTabCaption);
                Assert.NotNull(UI.Properties.Resources.close);
                mainForm.Show();
                mainForm.Close();
            }
        }
    }
}
