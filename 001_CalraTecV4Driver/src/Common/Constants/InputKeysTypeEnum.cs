namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// インプットキー表示用
    /// </summary>
    public enum InputKeysTypeEnum
    {
        /// <summary>
        /// Keyの範囲指定
        /// </summary>
        RANGE,
        /// <summary>
        /// Keyの範囲指定(Shift押下時)
        /// </summary>
        RANGE_SUB,
        /// <summary>
        /// Keyの指定
        /// </summary>
        LIST,
        /// <summary>
        /// Keyの指定(Shift押下時)
        /// </summary>
        LIST_SUB,
        /// <summary>
        /// 特殊入力
        /// </summary>
        OTHER
    }
}
