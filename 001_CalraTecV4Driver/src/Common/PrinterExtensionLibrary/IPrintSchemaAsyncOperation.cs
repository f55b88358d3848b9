/*
 * An operation begun with Start and stoppable with Cancel, which raises Completed with
 * PrintSchemaAsyncOperationEventArgs.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrintSchemaAsyncOperation
    {
        event EventHandler<PrintSchemaAsyncOperationEventArgs> Completed;

        void Start();
        void Cancel();
    }
}
