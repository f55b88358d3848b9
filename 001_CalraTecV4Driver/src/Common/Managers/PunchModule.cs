/*
 * Punch module hole configurations; INIT is 0, so an unset value is distinct from NONE.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum PunchModule
    {
        INIT,
        NONE,
        TWO,
        TWO_THREE,
        TWO_FOUR,
        THREE,
        FOUR,
        FORE_WIDE
    }
}
