/*
 * Keeps the user of the current login session. CurrentSession is null until Login succeeds.
 */
using Brarovo.Data;

namespace Brarovo.Framework.Common
{
    public class ServerSession
    {
        private readonly User user;

        private ServerSession(User user)
        {
            this.user = user;
        }

        public static ServerSession CurrentSession { get; private set; }

        public static void Login(string login)
        {
            // Waits synchronously for the service, then replaces any earlier session with the new
            // one.
            CurrentSession = new ServerSession(ServiceClientFactory.SessionService.Login(login).CallSync());
        }

        public User GetCurrentUser()
        {
            return user;
        }
    }
}
