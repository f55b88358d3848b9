namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 共通定数
    /// </summary>
    internal static class GlobalVarDefine
    {
        /// <summary>
        /// 整数の初期値(テーブルの先頭インデックス)
        /// </summary>
        public const int INIT_INT = 0;

        /// <summary>
        /// インデックスの加算値
        /// </summary>
        public const int ADD_UINT = 1;
    }
}
