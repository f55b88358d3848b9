/*
 * Policy flag ON or OFF; INIT is 0, so an unset value is neither.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum PrintPolicy
    {
        INIT,
        ON,
        OFF
    }
}
