namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 作成結果
    /// </summary>
    public enum CreateEnum
    {
        /// <summary>
        /// 作成しない
        /// </summary>
        NON_CREATE       = 0,
        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS          = 1,
        /// <summary>
        /// 失敗
        /// </summary>
        UNSUCCESS        = 2,
        /// <summary>
        /// 準備完了
        /// </summary>
        READY            = 3,
        /// <summary>
        /// 保留中
        /// </summary>
        HOLD             = 4,
    }
}
