/*
 * Translates ConstrainedEnum values to and from schema strings through an ordered table indexed by
 * integer value. It also tests whether a value equals every value in a list. GetEnum here is an
 * extension on string, so it can be called as schemaName.GetEnum().
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// ConstrainedEnumの拡張クラス
    /// </summary>
    public static class ConstrainedEnumExt
    {
        /// <summary>
        /// 制約
        /// </summary>
        private static string[] ConstrainedEnums = { string.Empty, "None", "PrintTicketSettings", "DeviceSettings" };

        /// <summary>
        /// ConstrainedEnumからStringに変換
        /// </summary>
        /// <param name="constrainedEnum">
        /// 制約
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static string GetString(this ConstrainedEnum constrainedEnum)
        {
            // Entry 0 is string.Empty, so an out-of-range value yields an empty string. For
            // example, 3 yields "DeviceSettings".
            var rtn = ConstrainedEnums[0];

            try
            {
                rtn = ConstrainedEnums[(int)constrainedEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// ConstrainedEnum for schemaName
        /// </summary>
        /// <param name="schemaName">
        /// schemaName
        /// </param>
        /// <returns>
        /// ConstrainedEnum for schemaName
        /// </returns>
        public static ConstrainedEnum GetEnum(this string schemaName)
        {
            var num = 0;

            foreach (var str in ConstrainedEnums)
            {
                // Exact, case-sensitive match: "PrintTicketSettings" ends the loop at num = 2, and
                // null matches nothing.
                if (object.Equals(str, schemaName))
                {
                    break;
                }

                num++;
            }

            if (ConstrainedEnums.Length == num)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR, 1);
                LogManager.Log("Count", num, LogEnum.ERROR, 1);

                // Unknown names fall back to value 0. Its string is empty, not "None", which sits
                // at position 1.
                num = 0;
            }

            return (ConstrainedEnum)num;
        }

        /// <summary>
        /// 制約の存在確認
        /// </summary>
        /// <param name="constrainedEnum">
        /// 確認する制約
        /// </param>
        /// <param name="constrainedEnums">
        /// 確認する制約の配列
        /// </param>
        /// <returns>
        /// 制約の存在確認結果
        /// </returns>
        public static bool IsConstrained(
                         this ConstrainedEnum constrainedEnum,
                         params ConstrainedEnum[] constrainedEnums)
        {
            // Starts as true, so an empty or omitted list returns true.
            var rtn = true;

            foreach (var enm in constrainedEnums)
            {
                // The first differing element makes the result false, so the method returns true
                // only when every listed value equals constrainedEnum. For example, x with (x, x)
                // is true, and x with (x, y) is false.
                if (constrainedEnum != enm)
                {
                    rtn = false;

                    break;
                }
            }

            return rtn;
        }
    }
}
