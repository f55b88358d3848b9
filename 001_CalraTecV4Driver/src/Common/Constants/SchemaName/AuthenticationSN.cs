#region


#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// Option codes for job authentication; INIT is the default value, before the option is read.
    /// </summary>
    internal enum AuthenticationSN
    {
        INIT,
        NONE,
        LOGIN_NAME,
        LOGIN_NAME_PASSWORD,
        USER_NUMBER
    }
}
