/*
 * Translates between AuthenticationSN values and their print schema option names through one array
 * whose positions equal the enum's integer values. GetString indexes the array and GetEnum
 * searches it.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// ユーザー認証列挙型
    /// </summary>
    internal static class AuthenticationSNExt
    {
        /// <summary>
        /// スキーマ名(AuthenticationSNと同じ順番)
        /// </summary>
        private static string[] AuthenticationSNs =
            { "",
             "None",
             "LoginName",
             "LoginNamePassword",
             "UserNumber"};

        /// <summary>
        /// ユーザー認証をスキーマ名にして返す
        /// </summary>
        /// <param name="authenticationSN">ユーザー認証列挙型</param>
        /// <returns>ユーザー認証スキーマ名</returns>
        public static string GetString(this AuthenticationSN authenticationSN)
        {
            var retStr = AuthenticationSNs[0];

            try
            {
                // A cast beyond the last entry throws; the exception is logged and the first entry
                // stays as the result.
                retStr = AuthenticationSNs[(int)authenticationSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名からユーザー認証IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ユーザー認証列挙型(該当なしはINIT)</returns>
        public static AuthenticationSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Linear search with ordinal, case-sensitive string equality. iLossIDs ends at the
            // matching position, e.g. "LoginName" stops at 2, or at the array length when nothing
            // matches.
            foreach (string nextID in AuthenticationSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            // No match, as for "loginname" or null, leaves iLossIDs at 5. This is logged, and the
            // count is reset so the cast yields the zero-valued member.
            if (AuthenticationSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (AuthenticationSN)iLossIDs;
        }
    }
}
