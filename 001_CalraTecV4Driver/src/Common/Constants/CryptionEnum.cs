namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 暗号化種類
    /// </summary>
    public enum CryptionEnum
    {
        /// <summary>
        /// 何もしない
        /// </summary>
        NONE,
        /// <summary>
        /// 暗号化する
        /// </summary>
        PROTECT,
    }
}
