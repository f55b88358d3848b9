namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Node種類
    /// </summary>
    public enum NodeEnum
    {
        /// <summary>
        /// INIT
        /// </summary>
        INIT,

        /// <summary>
        /// Feature
        /// </summary>
        FEATURE,
        /// <summary>
        /// ParameterInit
        /// </summary>
        PARAMETER_INIT,
        /// <summary>
        /// Option
        /// </summary>
        OPTION,
        /// <summary>
        /// ScoredProperty
        /// </summary>
        SCORED_PROPERTY,
        /// <summary>
        /// ParameterRef
        /// </summary>
        PARAMETER_REF,
        /// <summary>
        /// ParameterDef
        /// </summary>
        PARAMETER_DEF,
        /// <summary>
        /// Property
        /// </summary>
        PROPERTY,
        /// <summary>
        /// Value/Valure
        /// </summary>
        VALURE,
        /// <summary>
        /// String
        /// </summary>
        STRING,
        /// <summary>
        /// PropertyBag
        /// </summary>
        PROPERTY_BAG,
        /// <summary>
        /// XMLタグ(Capabilities)
        /// </summary>
        CAPABILITIES,
        /// <summary>
        /// XMLタグ(Tickets)
        /// </summary>
        TICKETS,
    }
}
