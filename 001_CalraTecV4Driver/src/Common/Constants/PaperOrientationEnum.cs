/*
 * Maps the paper-orientation enum to and from its schema names and works out which orientation a
 * job's paper ends up in. The string array and the ReverseEnums table are both indexed by the
 * enum's integer value. INIT maps to an empty name and to itself when reversed, while PORTRAIT and
 * LANDSCAPE swap. GetPaperOriantation starts from the sheet orientation, then applies Reverse once
 * for booklet layouts and once for 2-, 6- or 8-up layouts, so the two flips can cancel out.
 */
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// PaperOrientation列挙
    /// </summary>
	internal enum PaperOrientationEnum
    {
        /// <summary>
        /// 初期値
        /// </summary>
        INIT,
        /// <summary>
        /// Portrait
        /// </summary>
        PORTRAIT,
        /// <summary>
        /// Landscape
        /// </summary>
        LANDSCAPE
    }

    internal static class PaperOrientationEnumExt
    {
        #region 列挙
        /// <summary>
        /// スキーマ名配列
        /// </summary>
        private static string[] PaperOrientationEnums =
        {
            "",
            "Portrait",
            "Landscape",
        };

        /// <summary>
        /// 反転
        /// </summary>
        private static PaperOrientationEnum[] ReverseEnums =
        {
            PaperOrientationEnum.INIT,
            PaperOrientationEnum.LANDSCAPE,
            PaperOrientationEnum.PORTRAIT
        };
        #endregion

        #region get: 列挙値（済）
        /// <summary>
        /// タグ文字列取得
        /// </summary>
        /// <param name="paperOrientationEnum">PaperOrientation列挙</param>
        /// <returns>タグ文字列</returns>
        public static string GetString(this PaperOrientationEnum paperOrientationEnum)
        {
            // Defaults to the empty INIT name so an undefined enum value, which makes the indexing
            // below throw, still yields a string.
            string retString = PaperOrientationEnums[GlobalVarDefine.INIT_INT];

            try
            {
                retString = PaperOrientationEnums[(int)paperOrientationEnum];
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retString;
        }

        /// <summary>
        /// 列挙変換
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>PaperOrientation列挙</returns>
        public static PaperOrientationEnum GetEnum(string schemaName)
        {
            int retInt = GlobalVarDefine.INIT_INT;

            // 定義ファイルから探す
            foreach (string iSchemaName in PaperOrientationEnums)
            {
                // Because the first entry is empty, an empty name resolves to INIT, while a null
                // name matches nothing.
                if (System.Object.Equals(iSchemaName, schemaName))
                {
                    // 該当あり
                    break;
                }
                else
                {
                    retInt += GlobalVarDefine.ADD_UINT;
                }
            }

            // No match leaves retInt equal to the array length, which is not a defined enum value,
            // so it is logged and reset.
            if (PaperOrientationEnums.Length == retInt)
            {
                // 該当なし
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", retInt, LogEnum.ERROR);
                retInt = GlobalVarDefine.INIT_INT;
            }

            return (PaperOrientationEnum)retInt;
        }
        #endregion

        #region get: 用紙方向（済）
        /// <summary>
        /// 用紙方向取得
        /// </summary>
        /// <param name="nUpSN">NUp</param>
        /// <param name="shOrientationSN">SheetOrientation</param>
        /// <param name="bookletSN">Booklet</param>
        /// <param name="paperOrientationEnum">用紙方向</param>
        /// <param name="nUpFlag">nUp状態フラグ</param>
        /// <returns>結果</returns>
        public static bool GetPaperOriantation(NUpSN nUpSN, ShOrientationSN shOrientationSN, BookletSN bookletSN, out PaperOrientationEnum paperOrientationEnum, bool nUpFlag = true)
        {
            bool retBool = false;
            // The out value must be set on every path; INIT remains if the sheet orientation is
            // neither a portrait nor a landscape form.
            paperOrientationEnum = PaperOrientationEnum.INIT;

            try
            {
                // Turned off only when a booklet is requested with nUpFlag false, so that the N-up
                // flip is skipped.
                bool nUpReverse = true;

                // 用紙方向初期化
                switch (shOrientationSN)
                {
                    // Reverse variants collapse to the plain orientation.
                    case ShOrientationSN.PORTRAIT:
                    case ShOrientationSN.REVERSE_PORTRAIT:
                        paperOrientationEnum = PaperOrientationEnum.PORTRAIT;
                        break;
                    case ShOrientationSN.LANDSCAPE:
                    case ShOrientationSN.REVERSE_LANDSCAPE:
                        paperOrientationEnum = PaperOrientationEnum.LANDSCAPE;
                        break;
                }

                // 冊子用紙方向反転
                switch (bookletSN)
                {
                    // Booklet layouts flip the orientation. For example, a landscape sheet with
                    // BOOKLET_STANDARD becomes PORTRAIT. With NUP_2 it flips back to LANDSCAPE,
                    // unless nUpFlag is false, which leaves it PORTRAIT.
                    case BookletSN.BOOKLET_STANDARD:
                    case BookletSN.FULL_IMAGE:
                        paperOrientationEnum = Reverse(paperOrientationEnum);
                        if(!nUpFlag)
                        {
                            nUpReverse = false;
                        }
                        break;
                    case BookletSN.NONE:
                        break;
                }

                // nUp用紙方向反転
                if (nUpReverse)
                {
                    switch (nUpSN)
                    {
                        // Only 2-, 6- and 8-up flip; 9- and 16-up keep the orientation, and
                        // unlisted values fall through unchanged.
                        case NUpSN.NUP_2:
                        case NUpSN.NUP_6:
                        case NUpSN.NUP_8:
                            paperOrientationEnum = Reverse(paperOrientationEnum);
                            break;
                        case NUpSN.NONE:
                        case NUpSN.NUP_9:
                        case NUpSN.NUP_16:
                            break;
                    }
                }

                // Reached only when no step threw; a caught exception returns false with whatever
                // orientation had been set so far.
                retBool = true;

            }

            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retBool;
        }

        /// <summary>
        /// 反転
        /// </summary>
        /// <returns>PaperOrientation</returns>
        public static PaperOrientationEnum Reverse(this PaperOrientationEnum paperOrientationEnum)
        {
            PaperOrientationEnum ret = PaperOrientationEnum.INIT;

            try
            {
                // An undefined value throws on the lookup and is logged, leaving INIT as the
                // result.
                ret = ReverseEnums[(int)paperOrientationEnum];
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return ret;
        }
        #endregion
    }
}
