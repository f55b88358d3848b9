namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Attribute種類
    /// </summary>
    public enum ConstrainedEnum
    {
        /// <summary>
        /// INIT
        /// </summary>
        INIT,

        /// <summary>
        /// NONE
        /// </summary>
        NONE,
        /// <summary>
        /// カプセル化
        /// </summary>
        PRINT_TICKET_SETTINGS,
        /// <summary>
        /// A fourth constraint kind after PRINT_TICKET_SETTINGS; adding members before it changes
        /// its underlying value.
        /// </summary>
        DEVICE_SETTINGS,
    }

}
