/*
 * Staple module capabilities; INIT is 0, so an unset value is distinct from NONE.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum StapleModule
    {
        INIT,
        NONE,
        ONE,
        ONE_TWO,
        ONE_TWO_SADDLE
    }
}
