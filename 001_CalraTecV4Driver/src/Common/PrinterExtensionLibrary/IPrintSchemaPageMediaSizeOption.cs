/*
 * A media size option giving width and height in microns as unsigned integers; for example, a
 * width of 210 mm reads as 210000.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrintSchemaPageMediaSizeOption : IPrintSchemaOption, IPrintSchemaDisplayableElement, IPrintSchemaElement
    {
        uint HeightInMicrons { get; }

        uint WidthInMicrons { get; }
    }
}
