// Part of the back-office server stand-in: the departments' menu upload to their fronts. There are no fronts here: the
// server keeps which departments are to get their menu at once.
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class CorporationService
    {
        public HashSet<Department> DepartmentsToUnloadNow { get; } = new HashSet<Department>();

        public IServiceMethodCall SetUnloadNow(List<Department> departments, bool now)
        {
            return new InProcessCall(() =>
            {
                foreach (var department in departments)
                {
                    if (now)
                    {
                        DepartmentsToUnloadNow.Add(department);
                    }
                    else
                    {
                        DepartmentsToUnloadNow.Remove(department);
                    }
                }
            });
        }
    }
}
