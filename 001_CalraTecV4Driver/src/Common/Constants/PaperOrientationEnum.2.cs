/*
 * Paper orientation; INIT is zero, so defaults are neither portrait nor landscape.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 用紙向き
    /// </summary>
    internal enum PaperOrientationEnum
    {
        INIT,
        PORTRAIT,
        LANDSCAPE
    }
}
