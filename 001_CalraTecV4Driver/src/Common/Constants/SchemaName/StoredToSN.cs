/*
 * Filing destination, quick or main folder; INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum StoredToSN
    {
        INIT,
        QUICK_FOLDER,
        MAIN_FOLDER
    }
}
