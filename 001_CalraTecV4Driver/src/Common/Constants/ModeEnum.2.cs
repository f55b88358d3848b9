namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 動作モード
    /// </summary>
    public enum ModeEnum
    {
        /// <summary>
        /// リリース
        /// </summary>
        RELEASE,
        /// <summary>
        /// デバック
        /// </summary>
        DEBUG
    }
}
