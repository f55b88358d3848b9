namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 終了コード
    /// </summary>
    public enum ExitCodeEnum
    {
        /// <summary>
        /// 終了コード：異常
        /// </summary>
        ERROR = -1,
        /// <summary>
        /// 終了コード：終了
        /// </summary>
        NOMAL = 0,
        /// <summary>
        /// 終了コード：その他状態表示
        /// </summary>
        OTHER = 9,
    }
}
