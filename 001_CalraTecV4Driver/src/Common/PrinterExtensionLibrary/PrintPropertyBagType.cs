/*
 * Names the three kinds of property bag: queue, driver and user.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    internal enum PrintPropertyBagType
    {
        QueueProperties,

        DriverProperties,

        UserProperties
    }
}
