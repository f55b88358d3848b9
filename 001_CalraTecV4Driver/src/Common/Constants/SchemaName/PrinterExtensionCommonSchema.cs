namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// ScoredProperty / Property / ParameterInit に共通の Value 要素とネームスペース。
    /// ノードモデルの属性で使うため const にする。
    /// </summary>
    internal static class PrinterExtensionCommonSchema
    {
        /// <summary>
        /// psf ネームスペース
        /// </summary>
        public const string Namespace = PrinterExtensionPrintSchema.Namespace;

        /// <summary>
        /// Value 要素
        /// </summary>
        public const string Value = "Value";
    }
}
