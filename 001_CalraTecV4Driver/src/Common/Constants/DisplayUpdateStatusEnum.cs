namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 画面更新状態
    /// </summary>
    public enum DisplayUpdateStatusEnum
    {
        // 待機中
        WAITING,
        // 画面更新中
        UPDATING,
        // ダイアログ処理開始
        DIALOG_OPEN,
        // ダイアログ処理終了
        DIALOG_CLOSE,
    }
}
