namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// プレビューまたは呼び出しされているか判別する。
    /// </summary>
    enum WatermarkPreviewControllerEnum
    {
        /// <summary>
        /// 初期化データ読み込み時に呼ばれる。
        /// </summary>
        INIT,
        /// <summary>
        /// プレビュー(X)の値に変更があったとき
        /// </summary>
        PREVIEW_X,
        /// <summary>
        /// プレビュー(Y)の値に変更があったとき
        /// </summary>
        PREVIEW_Y,
        /// <summary>
        /// プレビュー(回転率)の値に変更があったとき
        /// </summary>
        PREVIEW_ANGLE,
        /// <summary>
        /// プレビュー(サイズ)の値に変更があったとき
        /// </summary>
        PREVIEW_SIZE,
        /// <summary>
        /// プレビュー(中央)のボタンが押されたとき
        /// </summary>
        PREVIEW_CENTER,
    }
}
