namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Attribute種類
    /// </summary>
    public enum AttributeEnum
    {
        /// <summary>
        /// INIT
        /// </summary>
        INIT,
        /// <summary>
        /// name
        /// </summary>
        NAME,
        /// <summary>
        /// constrained
        /// </summary>
        CONSTRAINED,
        /// <summary>
        /// xsi:type
        /// </summary>
        TYPE,
        /// <summary>
        /// xmlns
        /// </summary>
        XMLNS,
    }
}
