/*
 * Button sets for message boxes; OK is 0, so it is the default.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum MessageBoxType
    {
        OK,
        OK_CANCEL,
        YES_NO,
        YES_NO_CANCEL
    }
}
