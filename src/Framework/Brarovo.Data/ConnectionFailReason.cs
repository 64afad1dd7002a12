/*
 * The reasons a connection can fail: a timeout or an unregistered organization.
 */
namespace Brarovo.Data
{
    public enum ConnectionFailReason
    {
        TIMEOUT,
        ORGANIZATION_IS_NOT_REGISTERED
    }
}
