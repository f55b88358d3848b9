/*
 * Message box outcomes; INIT is 0, the value held until an answer is assigned.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum MessageBoxResultEnum
    {
        INIT,
        OK,
        CANCEL,
        YES,
        NO
    }
}
