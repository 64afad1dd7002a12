using System;
using System.IO;
using Brarovo.Data;
using Brarovo.Framework.Common;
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
                Assert.Same(mainForm, MainFormInstance.MainForm);
                mainForm.Show();
                mainForm.Close();
            }
        }
    }
}
