/*
 * Registration outcomes: success or one of three rejection reasons.
 */
namespace Brarovo.Data.Management.ConnectionSettings
{
    public enum BraratroBizRegistrationStatus
    {
        SUCCESS,
        UNSUPPORTED_CURRENCY,
        INVALID_PASSWORD_FOR_EXISTING_USER,
        RESERVED_NAME
    }
}
