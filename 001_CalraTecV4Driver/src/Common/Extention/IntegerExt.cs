/*
 * Converts lengths stored in microns to and from inch and millimetre values, and formats the
 * results as fixed-decimal strings. The two factors below come from UnitEnum.GetMagnification:
 * micron-to-unit methods divide by them through Division, and unit-to-micron methods multiply by
 * them. ConvertFromMicron, ConvertFromMicronFloor and ConvertToMicron parse text and branch on
 * UnitEnum, with each _CUSTOM member sharing its base unit's branch. If the text cannot be parsed,
 * they log the failure and carry on with 0. Rounding turns a converted number into text with a
 * fixed count of decimals.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Extention
{
    /// <summary>
    /// 数値拡張クラス
    /// </summary>
    public static class IntegerExt
    {
        /// <summary>
        /// インチ倍率
        /// </summary>
        private static readonly double InchMagnification = UnitEnum.INCH.GetMagnification();
        /// <summary>
        /// ミリ倍率
        /// </summary>
        private static readonly double MilliMagnification = UnitEnum.MILLI.GetMagnification();

        /// <summary>
        /// インチ変換
        /// </summary>
        /// <param name="micron">ミクロン</param>
        /// <returns>インチ</returns>
        public static double MicronToInch(double micron)
        {
            return IntegerExt.Division(micron, IntegerExt.InchMagnification);
        }

        /// <summary>
        /// インチ変換
        /// </summary>
        /// <param name="micron">ミクロン</param>
        /// <returns>インチ</returns>
        public static double MicronToInchFloor(double micron, int order)
        {
            // Truncates at the given number of decimals instead of rounding. Example: a quotient
            // of 1.23456 with order 2 gives floor(123.456) / 100 = 1.23. For negative values Floor
            // moves away from zero, so -1.23456 gives -1.24.
            double val = IntegerExt.Division(micron, IntegerExt.InchMagnification);
            double mag = Math.Pow(10, order);
            return Math.Floor(val * mag) / mag;
        }

        /// <summary>
        /// ミクロン変換
        /// </summary>
        /// <param name="inch">インチ</param>
        /// <returns>ミクロン</returns>
        public static double InchToMicron(double inch)
        {
            return inch * IntegerExt.InchMagnification;
        }

        /// <summary>
        /// ミリ変換
        /// </summary>
        /// <param name="micron">ミクロン</param>
        /// <returns>ミリ</returns>
        public static double MicronToMilli(double micron)
        {
            // The millimetre value is rounded to one decimal with halves going away from zero, so
            // 2.25 becomes 2.3, before the caller formats it any further.
            return Math.Round(IntegerExt.Division(micron, IntegerExt.MilliMagnification), 1, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// ミリ変換
        /// </summary>
        /// <param name="micron">ミクロン</param>
        /// <returns>ミリ</returns>
        public static double MicronToMilliFloor(double micron)
        {
            // Floor goes toward negative infinity, so 2.9 becomes 2 and -2.1 becomes -3.
            return Math.Floor(IntegerExt.Division(micron, IntegerExt.MilliMagnification));
        }

        /// <summary>
        /// ミクロン変換
        /// </summary>
        /// <param name="milli">ミリ</param>
        /// <returns>ミクロン</returns>
        public static double MilliToMicron(double milli)
        {
            return milli * IntegerExt.MilliMagnification;
        }


        public static string Rounding(this double number, int order = 0)
        {
            // The custom pattern built here ("0.00" for order 2) is returned only if ToString
            // throws. Otherwise it is replaced by the "f" + order fixed-point result in the
            // current culture. Example: 3.14159 gives "3.14" with order 2 and "3" with order 0.
            string format = "0";
            if (order > 0)
            {
                format += ".";
            }
            for(int i = 0; i < order; i++)
            {
                format += "0";
            }
            try
            {
                string numberFormat = "f" + order;
                format = number.ToString(numberFormat);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
            return format;
        }

        /// <summary>
        /// 単位変換
        /// </summary>
        /// <param name="micro">ミクロン</param>
        /// <param name="unit">単位</param>
        /// <returns>変換後単位</returns>
        public static string ConvertFromMicron(this string micro, UnitEnum unit, int order = 0)
        {
            // Null or whitespace input gives an empty string. Text that does not parse is logged
            // and then converted as 0, so the inch and millimetre branches return a formatted
            // zero.
            string result = "";

            if (!string.IsNullOrWhiteSpace(micro))
            {
                double temp = 0;
                try
                {
                    temp = double.Parse(micro);
                }
                catch (Exception ex)
                {
                    LogManager.Log(LogMessage.MSG012);
                    LogManager.Log("Micro", micro, LogEnum.ERROR, 1);
                    LogManager.Log(ex);
                }

                switch (unit)
                {
                    case UnitEnum.INCH:
                    case UnitEnum.INCH_CUSTOM:
                        result = MicronToInch(temp).Rounding(order);
                        break;

                    case UnitEnum.MILLI:
                    case UnitEnum.MILLI_CUSTOM:
                        result = MicronToMilli(temp).Rounding(order);
                        break;

                    default:
                        // Units other than inch and millimetre return the input text as it came
                        // in, with no parsing or formatting.
                        result = micro.ToString();
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 単位変換
        /// </summary>
        /// <param name="micro">ミクロン</param>
        /// <param name="unit">単位</param>
        /// <returns>変換後単位</returns>
        public static string ConvertFromMicronFloor(this string micro, UnitEnum unit, int order = 0)
        {
            string result = "";

            if (!string.IsNullOrWhiteSpace(micro))
            {
                double temp = 0;
                try
                {
                    temp = double.Parse(micro);
                }
                catch (Exception ex)
                {
                    LogManager.Log(LogMessage.MSG012);
                    LogManager.Log("Micro", micro, LogEnum.ERROR, 1);
                    LogManager.Log(ex);
                }

                switch (unit)
                {
                    case UnitEnum.INCH:
                    case UnitEnum.INCH_CUSTOM:
                        // MicronToInchFloor has already truncated the value at order decimals, so
                        // Rounding here only formats it.
                        result = MicronToInchFloor(temp, order).Rounding(order);
                        break;

                    case UnitEnum.MILLI:
                    case UnitEnum.MILLI_CUSTOM:
                        result = MicronToMilli(temp).Rounding(order);
                        break;

                    default:
                        result = micro.ToString();
                        break;
                }
            }

            return result;
        }


        /// <summary>
        /// ミクロン変換
        /// </summary>
        /// <param name="str">値</param>
        /// <param name="unit">単位</param>
        /// <returns>単位変換後値</returns>
        public static double ConvertToMicron(this string str, UnitEnum unit)
        {
            // Null or whitespace input gives 0. Text that does not parse is logged and treated as
            // 0. Units outside the switch return the parsed number without scaling.
            double result = 0;

            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    result = double.Parse(str);
                }
                catch (Exception ex)
                {
                    LogManager.Log(LogMessage.MSG012);
                    LogManager.Log("String", str, LogEnum.ERROR, 1);
                    LogManager.Log(ex);
                }

                switch (unit)
                {
                    case UnitEnum.INCH:
                    case UnitEnum.INCH_CUSTOM:
                        result = InchToMicron(result);
                        break;

                    case UnitEnum.MILLI:
                    case UnitEnum.MILLI_CUSTOM:
                        result = MilliToMicron(result);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 除法計算
        /// </summary>
        /// <param name="numerator">分子</param>
        /// <param name="denominator">分母</param>
        /// <returns>結果</returns>
        public static double Division(this double numerator, double denominator)
        {
            // A zero numerator gives 0 without dividing, so 0 divided by 0 yields 0 rather than
            // NaN. Any nonzero numerator goes through ordinary double division.
            double result = 0;

            // 分子が0の場合は0とする
            if (numerator.Equals(0))
            {
                result = 0;
            }
            else
            {
                result = numerator / denominator;
            }

            return result;
        }

        /// <summary>
        /// 除法計算(整数の分子)
        /// </summary>
        /// <param name="numerator">分子</param>
        /// <param name="denominator">分母</param>
        /// <returns>結果</returns>
        public static double Division(this int numerator, double denominator)
        {
            // An int converts to double exactly, so this overload gives the same result as the
            // double overload.
            return Division((double)numerator, denominator);
        }
    }
}
