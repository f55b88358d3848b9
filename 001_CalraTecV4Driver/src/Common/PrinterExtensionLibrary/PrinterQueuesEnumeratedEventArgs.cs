/*
 * Event data carrying the printer extension contexts from a queue enumeration. It exposes them as
 * a sequence of IPrinterExtensionContext wrappers that are built on demand from the held
 * collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PrinterExtensionLib;

using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public sealed class PrinterQueuesEnumeratedEventArgs : EventArgs, IEnumerable<IPrinterExtensionContext>
    {
        #region IEnumerable Members

        public IEnumerator<IPrinterExtensionContext> GetEnumerator()
        {
            for (uint i = 0; i < _contextCollection.Count; ++i)
            {
                // Each enumeration rereads Count before every step and wraps each element anew, so
                // two passes yield distinct PrinterExtensionContext objects for the same
                // underlying item.
                yield return new PrinterExtensionContext(_contextCollection.GetAt(i));
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Constructors

        internal PrinterQueuesEnumeratedEventArgs(IPrinterExtensionContextCollection contextCollection)
        {
            _contextCollection = contextCollection;
        }

        #endregion

        #region Fields

        private IPrinterExtensionContextCollection _contextCollection;

        #endregion
    }
}
