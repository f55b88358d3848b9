using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// Registers the program with the print system for one driver and raises OnDriverEvent for
    /// each driver event. The event is raised on the synchronization context the manager was
    /// created on (the WPF dispatcher), whatever thread the print system calls back on.
    /// </summary>
    public sealed class PrinterExtensionManager
    {
        #region Events

        public event EventHandler<PrinterExtensionEventArgs> OnDriverEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the print system's manager and advises a sink on its IPrinterExtensionEvent
        /// connection point; events only arrive after EnableEvents.
        /// </summary>
        public PrinterExtensionManager()
        {
            _synchronizationContext = SynchronizationContext.Current;
            _manager = new PrinterExtensionLib.PrinterExtensionManager();
            new ComAwareEventInfo(typeof(PrinterExtensionLib.IPrinterExtensionEvent_Event), "OnDriverEvent").AddEventHandler(
                _manager,
                new PrinterExtensionLib.IPrinterExtensionEvent_OnDriverEventEventHandler(DriverEvent));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts the driver events for the driver with this GUID.
        /// </summary>
        public void EnableEvents(Guid printerDriverId)
        {
            _manager.EnableEvents(printerDriverId);
        }

        /// <summary>
        /// Stops the driver events.
        /// </summary>
        public void DisableEvents()
        {
            _manager.DisableEvents();
        }

        private void DriverEvent(PrinterExtensionLib.IPrinterExtensionEventArgs eventArgs)
        {
            PrinterExtensionEventArgs printerExtensionEventArgs = new PrinterExtensionEventArgs(eventArgs);
            if (_synchronizationContext == null)
            {
                RaiseDriverEvent(printerExtensionEventArgs);
            }
            else
            {
                _synchronizationContext.Post(state => RaiseDriverEvent(printerExtensionEventArgs), null);
            }
        }

        private void RaiseDriverEvent(PrinterExtensionEventArgs eventArgs)
        {
            EventHandler<PrinterExtensionEventArgs> handler = OnDriverEvent;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.PrinterExtensionManager _manager;

        private SynchronizationContext _synchronizationContext;

        #endregion
    }
}
