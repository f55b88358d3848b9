/*
 * Schema kinds: capabilities, tickets, driver, queue and user property bags, CRYPTION, and two
 * element-ignore sets.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// スキーム種別
    /// </summary>
    internal enum SchemaListEnum
    {
        CAPABILITIES,
        TICKETS,
        DRIVER_PROPERTY_BAG,
        QUEUE_PROPERTY_BAG,
        USER_PROPERTY_BAG,
        CRYPTION,
        IGNORE_XELEMENT,
        IGNORE_XELEMENT_DEVICE_SETTINGS,
    }
}
