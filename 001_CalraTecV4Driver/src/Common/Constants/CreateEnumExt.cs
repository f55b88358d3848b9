/*
 * Maps a CreateEnum value to a bool through a five-entry table indexed by the enum's integer
 * value; values 1 and 4 give true.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// CreateEnumの拡張クラス
    /// </summary>
    internal static class CreateEnumExt
    {
        /// <summary>
        /// 作成・更新対象かどうか
        /// </summary>
        private static bool[] CreateEnums = { false, true, false, false, true };

        /// <summary>
        /// CreateEnumからboolに変換
        /// </summary>
        /// <param name="createEnum">
        /// 作成・更新対象かどうか
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static bool GetBool(this CreateEnum createEnum)
        {
            // Entry 0 (false) is kept when the index falls outside 0..4 and the lookup below
            // throws.
            var rtn = CreateEnums[0];

            try
            {
                // bool:boolから変換
                rtn = CreateEnums[(int)createEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }
    }
}
