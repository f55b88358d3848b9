namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// Print Schema フレームワーク(psf)の要素名とネームスペース。
    /// ノードモデルの属性で使うため const にする。
    /// </summary>
    internal static class PrinterExtensionPrintSchema
    {
        /// <summary>
        /// psf ネームスペース
        /// </summary>
        public const string Namespace = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";

        /// <summary>
        /// Feature 要素
        /// </summary>
        public const string Feature = "Feature";

        /// <summary>
        /// ScoredProperty 要素
        /// </summary>
        public const string ScoredProperty = "ScoredProperty";

        /// <summary>
        /// ParameterRef 要素
        /// </summary>
        public const string ParameterRef = "ParameterRef";

        /// <summary>
        /// PrintTicket 直下の Feature 要素
        /// </summary>
        public const string PTN = "Feature";

        /// <summary>
        /// ParameterInit 要素
        /// </summary>
        public const string PIN = "ParameterInit";

        /// <summary>
        /// ParameterDef 要素
        /// </summary>
        public const string PDN = "ParameterDef";
    }
}
