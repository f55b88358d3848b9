namespace CalraTec.V4Driver.Common
{
    /// <summary>
    /// 画面レイアウト用の数値定数
    /// </summary>
    internal static class Define
    {
        /// <summary>
        /// 0
        /// </summary>
        public const int CDefZero = 0;

        /// <summary>
        /// 2
        /// </summary>
        public const int CDefTwo = 2;
    }
}
