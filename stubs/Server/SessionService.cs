// Sign-in stand-in: logs a user of the data file in without a password; the rights come from the data file.
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class SessionService
    {
        private readonly ServerData data;

        public SessionService(ServerData data)
        {
            this.data = data;
        }

        public IServiceMethodCall<User> Login(string login)
        {
            return new InProcessCall<User>(() => data.All<User>().FirstOrDefault(u => u.Login == login && !u.Deleted)
                                                 ?? throw new BrarovoException("Unknown user: " + login));
        }

        public IServiceMethodCall<DepartmentEntity> GetDepartment()
        {
            return new InProcessCall<DepartmentEntity>(() =>
                data.Edition == Edition.RMS && data.Department.HasValue ? (DepartmentEntity)data.Entities[data.Department.Value] : null);
        }

        public IServiceMethodCall<Edition> GetEdition()
        {
            return new InProcessCall<Edition>(() => data.Edition);
        }
    }
}
