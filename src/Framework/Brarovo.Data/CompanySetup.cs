using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>The corporation the program works for.</summary>
    public class CompanySetup
    {
        public static Corporation Corporation => EntityManager.INSTANCE.GetAll<Corporation>().Single();
    }
}
