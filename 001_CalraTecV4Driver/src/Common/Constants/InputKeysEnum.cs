namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// インプットキー表示用
    /// </summary>
    public enum InputKeysEnum
    {
        //Shiftキーは少しだけ特別扱いするので0
        /// <summary>
        /// 基本
        /// </summary>
        BASIC,

        /// <summary>
        /// 数値上段
        /// </summary>
        NUMBER,
        /// <summary>
        /// 数値かなパッド
        /// </summary>
        NUMBER_NUMPAD,
        /// <summary>
        /// 小数点
        /// </summary>
        PERIOD,
        /// <summary>
        /// マイナス
        /// </summary>
        MINUS,
        /// <summary>
        /// 記号１
        /// </summary>
        SYMBOL1,
        /// <summary>
        /// 記号２
        /// </summary>
        SYMBOL2,
        /// <summary>
        /// SHFIT+NUM
        /// </summary>
        SYMBOL_NUM,
        /// <summary>
        /// 半角文字
        /// </summary>
        HALF_CHAR,
        /// <summary>
        /// 半角文字小文字
        /// </summary>
        HALF_CHAR_LOW,
        /// <summary>
        /// スペース
        /// </summary>
        SPACE,
        /// <summary>
        /// 半角カナ
        /// </summary>
        KANA,
        /// <summary>
        /// 全てのキー
        /// </summary>
        ALL
    }
}
