/*
 * Color mode, COLOR or BLACK_AND_WHITE; INIT is 0, the default before either is set.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    internal enum ColorModeSettings
    {
        INIT,
        COLOR,
        BLACK_AND_WHITE
    }
}
