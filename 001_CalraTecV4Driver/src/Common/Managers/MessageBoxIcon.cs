/*
 * Message box icon choice; NONE is 0, so it is the default.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum MessageBoxIcon
    {
        NONE,
        INFORMATION
    }
}
