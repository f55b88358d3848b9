/*
 * Enabled state; NON_ACTIVE is zero and therefore the default value.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 有効無効情報
    /// </summary>
    public enum IsEnabledEnum
    {
        NON_ACTIVE,
        ACTIVE,
    }
}
