// Part of the back-office server stand-in: the settings of menu management.
using Brarovo.Data;

namespace Brarovo.Server
{
    public partial class MenuService
    {
        private readonly ServerData data;

        public MenuService(ServerData data)
        {
            this.data = data;
        }

        public IServiceMethodCall<bool> IsLimitMenuRightsByDepartments()
        {
            return new InProcessCall<bool>(() => data.LimitMenuRightsByDepartments);
        }
    }
}
