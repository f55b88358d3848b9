/*
 * Enumerates an initial value plus maximum and minimum selectors, each in inch and millimetre
 * variants.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// MAX値MIN値版
    /// </summary>
    internal enum MaxMinEnum
    {
        INIT,
        MAX_INCH,
        MAX_MILLI,
        MIN_INCH,
        MIN_MILLI,
    }
}
