namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// カラーモード
    /// </summary>
    internal enum ColorMode
    {
        /// <summary>
        /// 初期値
        /// </summary>
        INIT,
        /// <summary>
        /// カラー
        /// </summary>
        COLOR,
        /// <summary>
        /// モノクロ
        /// </summary>
        MONOCHROME,
    }
}
