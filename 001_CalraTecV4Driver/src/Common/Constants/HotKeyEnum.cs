/*
 * Names the copy, cut and paste hotkeys that KeyExt checks against.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// ホットキー出力用
    /// </summary>
    public enum HotKeyEnum
    {
        COPY,
        CUT,
        PASTE
    }
}
