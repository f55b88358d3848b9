/*
 * Holds per-unit conversion data in three parallel arrays indexed by UnitEnum's integer value:
 * microns per unit, a notation resource and the number of display decimal places. GetMagnification
 * and GetNotation each read a single entry. CorrectionValue rounds a micron value by converting it
 * to the unit's display text and back through IntegerExt.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Extention;
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// UnitEnumの拡張クラス
    /// </summary>
    internal static class UnitEnumExt
    {
        /// <summary>
        /// 1単位あたりのミクロン数(UnitEnumと同じ順番)
        /// </summary>
        private static double[] Magnifications = { 1, 1, 25400, 1000, 25400, 1000 };

        /// <summary>
        /// 単位表記リソース(UnitEnumと同じ順番)
        /// </summary>
        private static ResourcesEnum[] Notations =
        {
            ResourcesEnum.NONE,
            ResourcesEnum.UNIT_PERCENT,
            ResourcesEnum.UNIT_INCH,
            ResourcesEnum.UNIT_MILLIMETER,
            ResourcesEnum.UNIT_INCH,
            ResourcesEnum.UNIT_MILLIMETER
        };

        /// <summary>
        /// 表示の小数桁数(UnitEnumと同じ順番)
        /// </summary>
        private static int[] Orders = { 0, 0, 1, 0, 2, 1 };

        /// <summary>
        /// 倍率取得(ミクロン/単位)
        /// </summary>
        /// <param name="unitEnum">単位</param>
        /// <returns>倍率</returns>
        public static double GetMagnification(this UnitEnum unitEnum)
        {
            // Inch-based entries use a factor of 25400, so 2 inches corresponds to 50800 microns,
            // while the first two entries use 1. The fallback is the entry at
            // GlobalVarDefine.INIT_INT.
            double magnification = Magnifications[GlobalVarDefine.INIT_INT];

            try
            {
                magnification = Magnifications[(int)unitEnum];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return magnification;
        }

        /// <summary>
        /// 単位表記取得
        /// </summary>
        /// <param name="unitEnum">単位</param>
        /// <returns>単位表記(単位無しは空文字)</returns>
        public static string GetNotation(this UnitEnum unitEnum)
        {
            string notation = string.Empty;

            try
            {
                // An out-of-range value throws here and is caught, which returns string.Empty.
                // NONE skips the resource lookup.
                ResourcesEnum resourcesEnum = Notations[(int)unitEnum];

                if (resourcesEnum != ResourcesEnum.NONE)
                {
                    notation = ResourcesManager.Instance.GetString(resourcesEnum);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return notation;
        }

        /// <summary>
        /// ミクロン値を単位の表示桁数に丸めて、ミクロン値で返す
        /// </summary>
        /// <param name="unitEnum">単位</param>
        /// <param name="micron">ミクロン値</param>
        /// <returns>補正後のミクロン値</returns>
        public static string CorrectionValue(UnitEnum unitEnum, double micron)
        {
            // When conversion fails, the result is the unrounded value as formatted by ToString in
            // the current culture.
            string result = micron.ToString();

            try
            {
                // Orders supplies the display decimal places, e.g. 2 for the fifth entry, whose
                // factor is 25400. Indexing it inside the try block means an out-of-range unit
                // also falls back.
                string uIValue = IntegerExt.ConvertFromMicron(result, unitEnum, Orders[(int)unitEnum]);
                // Converting the rounded text back to microns makes the returned value agree with
                // what the unit's display can show.
                result = IntegerExt.ConvertToMicron(uIValue, unitEnum).ToString();
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return result;
        }
    }
}
