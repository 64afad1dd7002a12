using System;
using System.IO;
using System.Windows.Forms;
using Brarovo.UI;
using DevExpress.XtraEditors;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Office.Tests
{
    /// <summary>The data file every test starts the program from, through Program.Start.</summary>
    public static class StartTest
    {
        public static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");

        [Fact]
        public static void AnUnknownEditionIsRefusedWithAMessage()
        {
            XtraMessageBox.TestAnswer = DialogResult.OK;
            Program.Main(new[] { "--edition=Chian" });
            XtraMessageBox.TestAnswer = null;
            Assert.Equal("Unknown edition \"Chian\": start with --edition=RMS or --edition=Chain.", XtraMessageBox.LastText);
        }
    }
}
