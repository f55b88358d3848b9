namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 設定編集状態保持
    /// </summary>
    public enum EditStatusEnum
    {
        /// <summary>
        /// 待機中
        /// </summary>
        WAITING,
        /// <summary>
        /// 編集中
        /// </summary>
        EDITING,
        /// <summary>
        /// * 表示待ち
        /// </summary>
        WAITING_ASTERRISK,
        /// <summary>
        /// * 表示完了
        /// </summary>
        CONVERTED_ASTERRISK,
    }
}
