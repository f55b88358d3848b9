/*
 * Wraps a print schema option as one that also exposes the N-up pages-per-sheet count, and fails
 * at construction if the wrapped object lacks the N-up interface.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    internal sealed class PrintSchemaNUpOption : PrintSchemaOption, IPrintSchemaNUpOption
    {
        #region Properties

        public uint PagesPerSheet
        {
            get { return _nupOption.PagesPerSheet; }
        }

        #endregion

        #region Constructors

        internal PrintSchemaNUpOption(PrinterExtensionLib.IPrintSchemaOption option)
            : base(option)
        {
            // _option is inherited from PrintSchemaOption. The as-cast yields null instead of
            // throwing when the interface is absent, and the check below turns that into
            // NotImplementedException.
            _nupOption = _option as PrinterExtensionLib.IPrintSchemaNUpOption;
            if (_nupOption == null)
            {
                throw new NotImplementedException(
                    "Could not retrieve IPrintSchemaNUpOption interface.");
            }
        }
        #endregion

        #region Fields

        private PrinterExtensionLib.IPrintSchemaNUpOption _nupOption;
        #endregion
    }
}
