/*
 * Enumerates an initial value plus multiplier selectors for inch and millimetre units.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// MAX値倍率版
    /// </summary>
    internal enum MultipleEnum
    {
        INIT,
        MUPTIPLE_INCH,
        MUPTIPLE_MILLI,
    }
}
