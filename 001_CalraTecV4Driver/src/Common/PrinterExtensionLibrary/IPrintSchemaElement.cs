namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A print schema element that is identified by its name and its XML namespace together.
    /// </summary>
    public interface IPrintSchemaElement
    {
        /// <summary>
        /// ローカル名が[option] 要素の場合に文字列またはName属性はその要素。 それ以外の場合、ローカル名が[property] または[feature] の場合は、 ローカル名が説明する機能または
        /// プロパティ要素が含まれているの属性属性。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 文字列を含む機能、プロパティを識別または XML 名前空間名が[option] 要素を含む属性。
        /// </summary>
        string XmlNamespace { get; }
    }
}
