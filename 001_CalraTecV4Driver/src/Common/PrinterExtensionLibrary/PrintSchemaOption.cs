namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// An option of a print schema feature; the base of the options with more members, which
    /// cast _option to their own interop interface.
    /// </summary>
    internal class PrintSchemaOption : IPrintSchemaOption
    {
        #region Properties

        public string Name
        {
            get { return _option.Name; }
        }

        public string XmlNamespace
        {
            get { return _option.NamespaceUri; }
        }

        public string DisplayName
        {
            get { return _option.DisplayName; }
        }

        public bool Selected
        {
            get { return _option.Selected != 0; }
        }

        /// <summary>
        /// The interop enum has the same values, None to Device.
        /// </summary>
        public PrintSchemaConstrainedSetting Constrained
        {
            get { return (PrintSchemaConstrainedSetting)_option.Constrained; }
        }

        #endregion

        #region Constructors

        internal PrintSchemaOption(PrinterExtensionLib.IPrintSchemaOption option)
        {
            _option = option;
        }

        #endregion

        #region Fields

        protected PrinterExtensionLib.IPrintSchemaOption _option;

        #endregion
    }
}
