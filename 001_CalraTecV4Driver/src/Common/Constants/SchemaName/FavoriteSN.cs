#region


#endregion

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// Names for the built-in favourite entries; INIT is the default value, before any entry is
    /// chosen.
    /// </summary>
    internal enum FavoriteSN
    {
        INIT,
        FACTORY_DEFAULTS,
        UNTITLED
    }
}
