using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The ReasonId values of a driver event.
    /// </summary>
    public static class PrinterExtensionReason
    {
        /// <summary>
        /// PRINTER_EXTENSION_REASON_PRINT_PREFERENCES: the user opened the printing preferences.
        /// </summary>
        public static readonly Guid PrintPreferences = new Guid("EC8F261F-267C-469F-B5D6-3933023C29CC");
    }
}
