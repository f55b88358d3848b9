/*
 * Exposes one public static IReleaseDebugManager field shared across the program.
 */
using CalraTec.V4Driver.Common.ReleaseDebug.Base;

namespace CalraTec.V4Driver.Common.ReleaseDebug
{
    class SwitchManager
    {
        public static IReleaseDebugManager ReleaseDebugManager;
    }
}
