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

        /// <summary>Whether a user edits the menus of only the departments he is responsible for.</summary>
        public IServiceMethodCall<bool> IsLimitMenuRightsByDepartments()
        {
            return new InProcessCall<bool>(() => data.LimitMenuRightsByDepartments);
        }
    }
}
