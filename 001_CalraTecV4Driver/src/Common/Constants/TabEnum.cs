namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// フィーチャーのタブ
    /// </summary>
    public enum TabEnum
    {
        /// <summary>
        /// ▼メインタブで使用
        /// </summary>
        MAIN,

        /// <summary>
        /// ▼用紙トレイタブで使用
        /// </summary>
        PAPER_SOURCE,

        /// <summary>
        /// ▼仕上げタブで使用
        /// </summary>
        FINISHING,

        /// <summary>
        /// ▼レイアウトタブで使用
        /// </summary>
        LAYOUT,

        /// <summary>
        /// ▼ジョブ処理タブで使用
        /// </summary>
        JOB_HANDLING,

        /// <summary>
        /// ▼全リストで使用
        /// </summary>
        INSERTS,
        /// <summary>
        /// STAMP and IMAGE_QUALITY carry no comment of their own and sit in the group under
        /// INSERTS.
        /// </summary>
        STAMP,
        IMAGE_QUALITY,

        /// <summary>
        /// ▼詳細設定のみ使用(保持用に使用)
        /// </summary>
        DETAILED_SETTINGS,
        /// <summary>
        /// ▼印刷位置調整タブで使用
        /// </summary>
        MARGIN_SHIFT,
        /// <summary>
        /// ▼カスタムタブ設定で使用
        /// </summary>
        CUSTOM
    }
}
