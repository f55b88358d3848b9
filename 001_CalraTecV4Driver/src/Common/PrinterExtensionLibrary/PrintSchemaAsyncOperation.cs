using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A validation or commit of a print ticket. Completed is raised on the synchronization
    /// context the operation was created on (the WPF dispatcher), whatever thread the print
    /// system completes on.
    /// </summary>
    internal sealed class PrintSchemaAsyncOperation : IPrintSchemaAsyncOperation
    {
        #region Events

        public event EventHandler<PrintSchemaAsyncOperationEventArgs> Completed;

        #endregion

        #region Methods

        public void Start()
        {
            _operation.Start();
        }

        public void Cancel()
        {
            _operation.Cancel();
        }

        private void OperationCompleted(PrinterExtensionLib.IPrintSchemaTicket ticket, int hrOperation)
        {
            PrintSchemaAsyncOperationEventArgs eventArgs = new PrintSchemaAsyncOperationEventArgs(new PrintSchemaTicket(ticket), hrOperation);
            if (_synchronizationContext == null)
            {
                RaiseCompleted(eventArgs);
            }
            else
            {
                _synchronizationContext.Post(state => RaiseCompleted(eventArgs), null);
            }
        }

        private void RaiseCompleted(PrintSchemaAsyncOperationEventArgs eventArgs)
        {
            EventHandler<PrintSchemaAsyncOperationEventArgs> handler = Completed;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Advises a sink on the operation's IPrintSchemaAsyncOperationEvent connection point
        /// before anyone can call Start.
        /// </summary>
        internal PrintSchemaAsyncOperation(PrinterExtensionLib.PrintSchemaAsyncOperation operation)
        {
            _synchronizationContext = SynchronizationContext.Current;
            _operation = operation;
            new ComAwareEventInfo(typeof(PrinterExtensionLib.IPrintSchemaAsyncOperationEvent_Event), "Completed").AddEventHandler(
                _operation,
                new PrinterExtensionLib.IPrintSchemaAsyncOperationEvent_CompletedEventHandler(OperationCompleted));
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.PrintSchemaAsyncOperation _operation;

        private SynchronizationContext _synchronizationContext;

        #endregion
    }
}
