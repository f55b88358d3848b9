/*
 * Extends IPrintSchemaElement with a read-only display name, so an implementer also exposes Name
 * and XmlNamespace.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrintSchemaDisplayableElement : IPrintSchemaElement
    {
        /// <summary>
        /// プリンタードライバーのユーザーインターフェイスに表示するオプションの名前を含む文字列を返します。
        /// </summary>
        string DisplayName { get; }
    }
}
