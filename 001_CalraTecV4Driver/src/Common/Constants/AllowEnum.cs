namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 許可フラグ経由
    /// </summary>
    public enum AllowEnum
    {
        /// <summary>
        /// 初期値
        /// </summary>
        INIT,
        /// <summary>
        /// 許可
        /// </summary>
        ALLOW,
        /// <summary>
        /// 不許可
        /// </summary>
        DISALLOW,
    }
}
