namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A selectable option in the ticket; Constrained tells whether the option can be chosen, and
    /// who limits it.
    /// </summary>
    public interface IPrintSchemaOption : IPrintSchemaDisplayableElement, IPrintSchemaElement
    {
        /// <summary>
        /// 真であるこの設定があるか存在する場合に Devmode のデフォルト セットに 機能のようなすでに選択されている 場合 、値。 機能にはデフォルト オプションがない場合は、このメソッドは FALSE を 返します。
        /// </summary>
        bool Selected { get; }

        /// <summary>
        /// オプション、オプションが PrintTicket ドキュメントで結合がないアプリケーション管理者または デバイスの構成を制約する場合この値は、 オプションが組み合わされているすべての PrintTicket ドキュメント 内で有効なオプションのみ。
        /// </summary>
        PrintSchemaConstrainedSetting Constrained { get; }
    }
}
