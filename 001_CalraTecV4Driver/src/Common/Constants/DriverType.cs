/*
 * Driver kinds; INIT is the zero value, so defaults hold INIT.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// ドライバ種別
    /// </summary>
    internal enum DriverType
    {
        INIT,
        PRIN,
        SU05,
        SU06
    }
}
