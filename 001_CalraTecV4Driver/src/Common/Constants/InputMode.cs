namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 入力キー制限モード
    /// </summary>
    public enum InputMode
    {
        /// <summary>
        /// INIT
        /// </summary>
        INIT,

        /// <summary>
        /// NUMERIC
        /// </summary>
        NUMERIC,
        /// <summary>
        /// NUMBER
        /// </summary>
        NUMBER,
        /// <summary>
        /// NUMBER_ALPHABET
        /// </summary>
        NUMBER_ALPHABET,
        /// <summary>
        /// ALPHABET
        /// </summary>
        ALPHABET,
        /// <summary>
        /// ALL
        /// </summary>
        ALL,
    }

}
