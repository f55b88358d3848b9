/*
 * Job locale names, with ENGLISH_UNITED_STATES the only real member; INIT is 0.
 */
#region


#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum JobLocaleSN
    {
        INIT,
        ENGLISH_UNITED_STATES
    }
}
