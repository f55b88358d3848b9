/*
 * Whether a feature allows one option or many; PickOne is 0, the default.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public enum PrintSchemaSelectionType
    {
        PickOne,

        PickMany
    }
}
