// Staged piece of BaseMenuChangesDocumentController.cs: the lines of the first commit's controller that the menu report
// and the menu records use, until the menu orders bring the whole controller into the build. That issue deletes this
// file: every line of it stands in BaseMenuChangesDocumentController.cs.
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.MenuManagement
{
    public abstract class BaseMenuChangesDocumentController
    {
        private static bool? limitMenuRightsByDepartments;

        public static bool IsAllowEditMenuFor(DepartmentEntity department)
        {
            return !LimitMenuRightsByDepartments || department.IsAssignedToCurrentUser;
        }

        private static bool LimitMenuRightsByDepartments
        {
            get
            {
                if (limitMenuRightsByDepartments == null)
                {
                    var asyncCallHelper = new AsyncCallHelper<bool>();
                    var serviceMethodCall = ServiceClientFactory.MenuService.IsLimitMenuRightsByDepartments();
                    if (asyncCallHelper.Call(serviceMethodCall))
                    {
                        limitMenuRightsByDepartments = asyncCallHelper.Value;
                    }
                }
                return limitMenuRightsByDepartments == true;
            }
        }
    }
}
