/*
 * An option that also reports its pages per sheet as an unsigned count.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrintSchemaNUpOption : IPrintSchemaOption, IPrintSchemaDisplayableElement, IPrintSchemaElement
    {
        uint PagesPerSheet { get; }
    }
}
