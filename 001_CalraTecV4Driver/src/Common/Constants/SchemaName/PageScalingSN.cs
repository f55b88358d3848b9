/*
 * Page scaling modes: NONE, custom square or fit to media size. INIT is 0.
 */
#region

using System.Windows;

#endregion

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PageScalingSN
    {
        INIT,
        NONE,
        CUSTOM_SQUARE,
        FIT_APPLICATION_MEDIA_SIZE_TO_PAGE_MEDIA_SIZE
    }
}
