using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Office.Tests
{
    /// <summary>The data file every test starts the program from, through Program.Start.</summary>
    public static class TestData
    {
        /// <summary>
        /// data.json is read from the folder the test assembly runs from.
        /// </summary>
        public static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
    }
}
