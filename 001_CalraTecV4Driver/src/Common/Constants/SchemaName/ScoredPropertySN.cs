/*
 * Scored property names for media width and height; INIT is 0, the default.
 */
#region


#endregion

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum ScoredPropertySN
    {
        INIT,
        MEDIA_SIZE_WIDTH,
        MEDIA_SIZE_HEIGHT
    }
}
