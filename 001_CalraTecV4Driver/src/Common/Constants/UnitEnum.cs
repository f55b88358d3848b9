namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 表示単位
    /// </summary>
    public enum UnitEnum
    {
        /// <summary>
        /// 単位無し
        /// </summary>
        NONE,
        /// <summary>
        /// パーセント
        /// </summary>
        PERCENT,
        /// <summary>
        /// インチ
        /// </summary>
        INCH,
        /// <summary>
        /// ミリ
        /// </summary>
        MILLI,
        /// <summary>
        /// カスタム用紙のインチ
        /// </summary>
        INCH_CUSTOM,
        /// <summary>
        /// カスタム用紙のミリ
        /// </summary>
        MILLI_CUSTOM,
    }
}
