namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Node種類
    /// </summary>
    public enum NameSpaceEnum
    {
        /// <summary>
        /// INIT
        /// </summary>
        INIT,

        /// <summary>
        /// none
        /// </summary>
        NONE,
        /// <summary>
        /// addrss psf
        /// </summary>
        PSF,
        /// <summary>
        /// address xsi
        /// </summary>
        XSI,
        /// <summary>
        /// address xsd
        /// </summary>
        XSD,
        /// <summary>
        /// address ns0000
        /// </summary>
        NS0000,
        /// <summary>
        /// address psk
        /// </summary>
        PSK,
    }
}
