namespace CalraTec.V4Driver.Common.ReleaseDebug.Base
{
    /// <summary>
    /// リリースデバッグ用DLLのリクエストのリターンコード
    /// </summary>
    enum RequestEnum
    {
        /// <summary>
        /// 未完了。
        /// </summary>
        NOT_COMPLETE = 0,
        /// <summary>
        /// 正常。
        /// </summary>
        COMPLETED = 1,
    }
}
