namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// クローズ情報
    /// </summary>
    public enum CloseEnum
    {
        /// <summary>
        /// 返却する
        /// </summary>
        STAY,
        /// <summary>
        /// プリセット選択画面を開く
        /// </summary>
        PRESET_OPEN,
        /// <summary>
        /// 閉じる
        /// </summary>
        CLOSE,
    }
}
