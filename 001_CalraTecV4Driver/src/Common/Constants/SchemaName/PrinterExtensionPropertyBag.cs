namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// プロパティバッグの要素名とネームスペース。
    /// PropertyBagParser はルートの xmlns を読むので、ここの値はシリアライズ属性用。
    /// </summary>
    internal static class PrinterExtensionPropertyBag
    {
        /// <summary>
        /// プロパティバッグのネームスペース
        /// </summary>
        public const string PropertyBagNamespace = "urn:printerextension:propertybag";

        /// <summary>
        /// Property 要素
        /// </summary>
        public const string Property = "Property";
    }
}
