/*
 * Checked state as an enum; NON_CHECKED is zero and so the default.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// チェックボタンON/OFF情報
    /// ※ToggleButton.IsCheckedがboolしか受け取ってくれないっぽいので作成
    /// </summary>
    public enum IsCheckedEnum
    {
        NON_CHECKED,
        CHECKED,
    }
}
