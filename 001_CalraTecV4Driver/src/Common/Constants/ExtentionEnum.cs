namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 拡張子
    /// </summary>
    internal enum ExtentionEnum
    {
        /// <summary>
        /// NONE is 0, the default when no extension has been chosen.
        /// </summary>
        NONE,
        /// <summary>
        /// txt
        /// </summary>
        TEXT,
        /// <summary>
        /// xml
        /// </summary>
        XML,
        /// <summary>
        /// log
        /// </summary>
        LOG,
        /// <summary>
        /// dll
        /// </summary>
        DLL
    }
}
