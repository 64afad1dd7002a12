namespace Brarovo.Data.Management.ConnectionSettings
{
    /// <summary>The BraratroBiz cloud's answer to a registration.</summary>
    public enum BraratroBizRegistrationStatus
    {
        SUCCESS,
        UNSUPPORTED_CURRENCY,
        INVALID_PASSWORD_FOR_EXISTING_USER,
        RESERVED_NAME
    }
}
