/*
 * Maps HRESULT names to int values; S_OK is 0, and the failure codes are negative.
 */
#region


#endregion

namespace CalraTec.V4Driver.Common.ReleaseDebug.Base
{
    enum HResultEnum
    {
        S_OK = 0,
        S_FALSE = 1,
        S_PT_NO_CONFLICT = 0x00040001,
        /// <summary>
        /// Hex values above int.MaxValue are uint literals, so unchecked lets the cast wrap them to
        /// their negative int form.
        /// </summary>
        E_INVALIDARG = unchecked((int) 0x80070057),
        E_OUTOFMEMORY = unchecked((int) 0x8007000E),
        ERROR_NOT_FOUND = unchecked((int) 0x80070490)
    }
}
