/*
 * Log entry kinds; ERROR is 0, so an unassigned LogEnum reads as ERROR.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    public enum LogEnum
    {
        ERROR,
        WARN,
        TRACE,
        INFO,
        COVER,
        START,
        END,
        TARGET
    }
}
