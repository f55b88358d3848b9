/*
 * Punch choices: NONE, two, three or four holes, or four wide. INIT is 0.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PunchSN
    {
        INIT,
        NONE,
        TWO_HOLES,
        THREE_HOLES,
        FOUR_HOLES,
        FOUR_HOLES_WIDE
    }
}
