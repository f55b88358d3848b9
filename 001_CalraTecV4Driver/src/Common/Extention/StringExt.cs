/*
 * Provides string helpers for the driver: regex character-class checks, parsing with logged
 * fallbacks, substring and replacement utilities, handling of password mask characters, splitting
 * and joining of schema names, and layout padding. Many methods catch exceptions, log them through
 * LogManager and return a default instead of throwing; the default is false, 0, an empty string or
 * the unchanged input. Validate is the entry point for input checks: it dispatches by InputMode to
 * the private Case helpers, which test text against the PATTERN_ constants via IsNotPattern or
 * ReplacePattern, or with IsNumeric. The overloads that take a mask character strip it with
 * RemoveAsterisk before checking.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CalraTec.V4Driver.Common.Extention
{
    /// <summary>
    /// 文字列拡張クラス
    /// </summary>
    public static class StringExt
    {
        /// <summary>
        /// The separator between namespace and name in schema strings. JoinSchema writes it and
        /// SplitSchema splits on it, so changing it changes both the format produced and the format
        /// accepted.
        /// </summary>
        public static readonly string SPLIT_CHAR = ":";
        /// <summary>
        /// RemoveNamespace keeps the text after the last occurrence of this character.
        /// </summary>
        public static readonly string SPLIT_CHAR_NAMESPACE = ".";
        public static readonly string SPLIT_CHAR_MINUS = "-";
        public static readonly string SPLIT_CHAR_PERIOD = ".";
        public static readonly string SPLIT_CHAR_COMMA = ",";
        public static readonly string SPLIT_CHAR_OR = "|";
        /// <summary>
        /// SplitNewLine removes every CARRIGE_RETURN_CODE and then splits on NEW_LINE_CODE.
        /// </summary>
        public static readonly string NEW_LINE_CODE = "\n";
        public static readonly string CARRIGE_RETURN_CODE = "\r";
        public static readonly string CHAR_ZERO = "0";

        /// <summary>
        /// Mask characters passed as asteriskChar to the masking helpers below. ReconvertAsterisk,
        /// the counted RemoveAsterisk and the masked ReplacePattern compare only the first char of
        /// that string.
        /// </summary>
        public static readonly string PASSWORD_CHAR = "●";
        public static readonly string PASSWORD_CHAR_ASTERISK = "*";

        /// <summary>
        /// パターン（数値）
        /// </summary>
        public static readonly string PATTERN_NUMERIC = @"[0-9\\.\\-]";
        /// <summary>
        /// Each PATTERN_ constant is a single-character class. IsMatch is true when any one
        /// character of the input is in the class, and Regex.Replace removes every such character.
        /// The _NOT variants are used with IsNotPattern, where finding no match means every
        /// character is allowed.
        /// </summary>
        public static readonly string PATTERN_NUMERIC_NOT = @"[^0-9\\.\\-]";
        /// <summary>
        /// パターン（数値 符号あり）
        /// </summary>
        public static readonly string PATTERN_NUMERIC_SIGN = @"[\\.\\-]";

        /// <summary>
        /// パターン（数値）
        /// </summary>
        public static readonly string PATTERN_NUMBER = @"[0-9]";

        /// <summary>
        /// パターン（数値 否定）
        /// </summary>
        public static readonly string PATTERN_NUMBER_NOT = @"[^0-9]";

        /// <summary>
        /// パターン（アルファベット）
        /// </summary>
        public static readonly string PATTERN_ALPHABET = @"[a-zA-Z]";

        /// <summary>
        /// パターン（アルファベット 否定）
        /// </summary>
        public static readonly string PATTERN_ALPHABET_NOT = @"[^a-zA-Z]";

        /// <summary>
        /// パターン（数値とアルファベット）
        /// </summary>
        public static readonly string PATTERN_NUMBER_ALPHABET = @"[0-9a-zA-Z]";

        /// <summary>
        /// パターン（数値とアルファベット 否定）
        /// </summary>
        public static readonly string PATTERN_NUMBER_ALPHABET_NOT = @"[^0-9a-zA-Z]";

        /// <summary>
        /// 正規表現チェック
        /// </summary>
        /// <param name="checkString">対象文字列</param>
        /// <param name="pattern">正規表現パターン</param>
        /// <returns>True:正規表現マッチ false:正規表現マッチしない</returns>
        public static bool IsPattern(string checkString, string pattern)
        {
            // Null or whitespace input never reaches the regex and gives false. A pattern that
            // throws inside IsMatch is logged and also gives false.
            bool ret = false;

            if (!string.IsNullOrWhiteSpace(checkString))
            {
                try
                {
                    // 正規表現チェック
                    if (Regex.IsMatch(checkString, pattern))
                    {
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }

            return ret;
        }

        /// <summary>
        /// 正規表現チェック
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <param name="patterns">正規表現パターン</param>
        /// <returns>True:正規表現マッチ false:正規表現マッチしない</returns>
        public static bool IsPattern(this string str, params string[] patterns)
        {
            // Gives true when any one pattern matches. The loop does not stop at the first match,
            // so every pattern is still run, and a pattern that throws is logged without affecting
            // the others. Passing no patterns gives false.
            bool ret = false;

            if (!string.IsNullOrWhiteSpace(str))
            {
                foreach (string pattern in patterns)
                {
                    try
                    {
                        // 正規表現チェック
                        if (Regex.IsMatch(str, pattern))
                        {
                            ret = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(ex);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 正規表現チェック
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <param name="pattern">正規表現パターン</param>
        /// <returns>True:正規表現マッチ false:正規表現マッチしない</returns>
        public static bool IsNotPattern(this string str, string pattern)
        {
            // Works the opposite way from IsPattern, including the default: null or whitespace
            // input gives true, and so does a pattern that throws.
            bool ret = true;

            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    // 否定の正規表現チェック
                    if (Regex.IsMatch(str, pattern))
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }

            return ret;
        }


        /// <summary>
        /// Null・空文字チェック
        /// </summary>
        /// <param name="strs"></param>
        /// <returns>True：要素すべてが文字列有り False：要素のなかにNullまたは空文字の要素あり</returns>
        public static bool IsNotNullOrWhiteSpace(params string[] strs)
        {
            // Stops at the first null, empty or whitespace element. Called with no arguments, it
            // returns true.
            bool ret = true;

            foreach (string str in strs)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 文字列：リスト内包
        /// </summary>
        /// <param name="str">チェック対象文字列</param>
        /// <param name="targetStr">文字列</param>
        /// <returns>true:文字列有り false:文字列なし</returns>
        public static bool IsContains(this string str, string targetStr)
        {
            bool ret = false;

            try
            {
                // A null or empty targetStr gives false, where string.Contains would report true
                // for an empty value. A null str throws inside Contains, and the catch turns that
                // into false.
                if (string.IsNullOrEmpty(targetStr))
                {
                    return ret;
                }
                if (str.Contains(targetStr))
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return ret;
        }

        /// <summary>
        /// 数値判定
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>true:数値 false:非数値</returns>
        public static bool IsNumeric(this string str)
        {
            bool ret = true;

            double num = 0;
            // Parsing uses the current culture and the default number styles, so that culture's
            // decimal separator and exponent forms are accepted. Null input gives false.
            if (!double.TryParse(str, out num))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 整数変換
        /// </summary>
        /// <param name="str">整数値に変換できる文字列</param>
        /// <returns>整数</returns>
        public static int ToInteger(this string str)
        {
            // Text that is null, unparseable or out of int range is logged and turns into 0. The
            // value 0 is therefore returned both for "0" and for a failure.
            int result = 0;

            try
            {
                result = int.Parse(str);
            }
            catch (Exception ex)
            {
                LogManager.Log(LogMessage.MSG084);
                LogManager.Log(ex);
            }

            return result;
        }

        /// <summary>
        /// doubleに変換
        /// </summary>
        /// <param name="str">doubleに変換できる文字列</param>
        /// <returns>変換後値</returns>
        public static double ToDouble(this string str)
        {
            // Uses the same fallback as ToInteger: any parse failure is logged and 0.0 is
            // returned.
            double result = 0.0;

            try
            {
                result = double.Parse(str);
            }
            catch (Exception ex)
            {
                LogManager.Log(LogMessage.MSG084);
                LogManager.Log(ex);
            }

            return result;
        }

        /// <summary>
        /// 文字列フォーマット
        /// </summary>
        /// <param name="format"></param>
        /// <param name="returnStr"></param>
        /// <param name="strs"></param>
        /// <returns>True.フォーマット成功 False.フォーマット失敗</returns>
        public static bool Format(this string format, out string returnStr, params string[] strs)
        {
            bool ret = false;
            // returnStr is assigned before the try so the out value is always set. Example: the
            // format "{1}" with a single argument throws, and the method returns false with an
            // empty string.
            returnStr = string.Empty;

            try
            {
                returnStr = string.Format(format, strs);
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(LogMessage.MSG087);
                LogManager.Log(ex);
            }

            return ret;
        }

        /// <summary>
        /// フォントサイズを調整する
        /// </summary>
        /// <param name="fontSize"></param>
        /// <param name="textType"></param>
        /// <returns></returns>
        public static double AdjustmentFontSize(int fontSize, TextType textType)
        {
            // Every text type other than PASSWORD keeps the given size. For PASSWORD the size is
            // multiplied by 1.5: 10 gives 15, while 12 gives 18 and is capped at 17.
            double result = fontSize;

            switch (textType)
            {
                case TextType.TEXT:
                    result = fontSize;
                    break;

                case TextType.PASSWORD:
                    result = fontSize * 1.5; // パスワード用フォントサイズは、半角数値に指定されたフォントサイズの1.5倍とする
                    if (result > 17)
                    {
                        // 最大17ptに
                        result = 17;
                    }
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 文字列の置き換え
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startIndex"></param>
        /// <param name="oldStr"></param>
        /// <param name="newStr"></param>
        /// <returns></returns>
        public static string Replace(this string str, int startIndex, string oldStr, string newStr)
        {
            // Copies the first startIndex characters, appends newStr, and then appends the
            // remainder after skipping oldStr.Length characters. Only the length of oldStr is
            // used; its text is never compared with str. Example: "abcdef", 2, "cd", "XY" gives
            // "abXYef". If an index is out of range, the exception is logged and whatever has been
            // built so far is returned.
            StringBuilder sb = new StringBuilder();

            try
            {

                for (int ii = 0; ii < startIndex; ii++)
                {
                    sb.Append(str[ii]);
                }
                sb.Append(newStr);
                sb.Append(Substring(str, startIndex + oldStr.Length));
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return sb.ToString();
        }


        public static string Replace(this string str, string oldStr, string newStr, int count = -1)
        {
            // If str or oldStr is null or empty, the result is an empty string, not the input.
            string result = string.Empty;

            if (string.IsNullOrEmpty(str) == false && string.IsNullOrEmpty(oldStr) == false)
            {
                try
                {
                    int length = str.Length;
                    StringBuilder sb = new StringBuilder(length);
                    int start = 0;
                    int index = -1;
                    int counter = 0;
                    do
                    {
                        // The search is ordinal, so matching is case-sensitive and does not depend
                        // on culture.
                        index = CultureInfo.InvariantCulture.CompareInfo.IndexOf(str, oldStr, start, CompareOptions.Ordinal);
                        if (index < 0)
                        {
                            sb.Append(str.Substring(start));
                            break;
                        }

                        sb.Append(str.Substring(start, index - start));
                        sb.Append(newStr);
                        // The search resumes after the replaced match, so matches never overlap
                        // and newStr is never searched again. Example: "a-b-c" with "-", "+" and
                        // count 1 gives "a+b-c". With the default -1, or with 0, the counter is
                        // always at least 1 and never equals count, so every occurrence is
                        // replaced.
                        start = index + oldStr.Length;
                        counter++;
                        if (counter == count)
                        {
                            sb.Append(str.Substring(start));
                            break;
                        }

                    } while (start < length);
                    result = sb.ToString();
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }

            return result;
        }

        /// <summary>
        /// アスタリスク化
        /// 文字列を渡すと、同じ文字数分だけアスタリスク化した文字列を返す。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ConvertAsterisk(this string str, string asteriskChar)
        {
            // Appends one copy of asteriskChar for each character of str, so a multi-character
            // asteriskChar multiplies the length. Null or whitespace-only input gives an empty
            // string.
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(str))
            {
                for (int ii = 0; ii < str.Length; ii++)
                {
                    sb.Append(asteriskChar);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// アスタリスクを再変換する。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="modelText"></param>
        /// <returns></returns>
        public static string ReconvertAsterisk(this string str, string modelText, string asteriskChar)
        {
            // Each character equal to the first char of asteriskChar is replaced, left to right,
            // by the next unused character of modelText; all other characters are kept. Example:
            // "ab**" with model "XYZ" gives "abXY". modelText must have at least as many
            // characters as there are mask characters, because an IndexOutOfRangeException is not
            // caught here.
            char[] src = str.ToCharArray();

            char[] model = modelText.ToCharArray();

            char[] asterisk = asteriskChar.ToCharArray();

            StringBuilder sb = new StringBuilder();

            int count = 0;

            for (int ii = 0; ii < src.Length; ii++)
            {
                if (src[ii] == asterisk[0])
                {
                    sb.Append(model[count++]);
                }
                else
                {
                    sb.Append(src[ii]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// アスタリスクを削除する。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveAsterisk(this string str, string asteriskChar)
        {
            string src = str;

            try
            {
                // This calls the instance string.Replace, since instance methods take precedence
                // over the Replace extensions in this class. If it throws, for example on a null
                // str or an empty asteriskChar, the input is returned unchanged.
                src = str.Replace(asteriskChar, "");
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return src;
        }

        /// <summary>
        /// アスタリスクを削除する。
        /// </summary>
        /// <param name="str">変換文字列</param>
        /// <param name="asteriskChar">アスタリスク</param>
        /// <param name="count">削除回数</param>
        /// <returns></returns>
        public static string RemoveAsterisk(this string str, string asteriskChar, int count)
        {
            // Removes only the first count occurrences of the mask character and keeps any later
            // ones. Example: "**1*" with "*" and 2 gives "1*". A null str throws here, before the
            // try.
            char[] src = str.ToCharArray();
            char[] ast = asteriskChar.ToCharArray();
            StringBuilder sb = new StringBuilder();

            try
            {
                int r = 0;
                foreach (char cr in src)
                {
                    if (cr == ast[0] && r < count)
                    {
                        r++;
                        continue;
                    }
                    sb.Append(cr);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return sb.ToString();
        }

        public static bool IsAsterisked(this string str, string asteriskChar)
        {
            bool result = false;

            // Gives true when nothing but mask characters and whitespace is left, so a
            // whitespace-only string also counts as masked. There is no try, so a null str throws.
            if (string.IsNullOrWhiteSpace(str.Replace(asteriskChar, "")))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 文字列バリデート
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="mode">入力モード</param>
        /// <returns>True：パターン類似 False：パターン類似でない</returns>
        public static bool Validate(this string text, InputMode mode = InputMode.ALL)
        {
            // Null or whitespace text is valid, and so is any mode without a case here, such as
            // InputMode.ALL.
            bool ret = true;

            if (!string.IsNullOrWhiteSpace(text))
            {
                switch (mode)
                {
                    case InputMode.NUMERIC:
                        ret = CaseNumeric(text);
                        break;

                    case InputMode.NUMBER:
                        ret = CaseNumber(text);
                        break;

                    case InputMode.NUMBER_ALPHABET:
                        ret = CaseNumberAlphabet(text);
                        break;

                    case InputMode.ALPHABET:
                        ret = CaseAlphabet(text);
                        break;

                    default:
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 文字列バリデート
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="mode">入力モード</param>
        /// <returns>True：パターン類似 False：パターン類似でない</returns>
        public static bool Validate(this string text, string asteriskChar, InputMode mode = InputMode.ALL)
        {
            bool ret = true;

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Text made up only of mask characters passes without any character check. For
                // partly masked text, each Case helper removes the mask characters before its
                // pattern or parse check.
                if (!IsAsterisked(text, asteriskChar))
                {
                    switch (mode)
                    {
                        case InputMode.NUMERIC:
                            ret = CaseNumeric(text, asteriskChar);
                            break;

                        case InputMode.NUMBER:
                            ret = CaseNumber(text, asteriskChar);
                            break;

                        case InputMode.NUMBER_ALPHABET:
                            ret = CaseNumberAlphabet(text, asteriskChar);
                            break;

                        case InputMode.ALPHABET:
                            ret = CaseAlphabet(text, asteriskChar);
                            break;

                        default:
                            break;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// 数値
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseNumeric(string text)
        {
            bool ret = true;

            // Text made up only of PATTERN_NUMERIC characters passes at once, without parsing.
            // Other text passes if it ends with a period or a minus, and otherwise only if it
            // parses as a double. Example: "12a" leaves "a" after replacement, ends with neither
            // character, and fails to parse, so the result is false.
            if (!ReplacePattern(text, PATTERN_NUMERIC).Length.Equals(0))
            {
                if (!(text.Length == 1 && SPLIT_CHAR_PERIOD.Equals(text)))
                {
                    if (!(text.Length > 1 && text.EndsWith(SPLIT_CHAR_PERIOD)))
                    {
                        if (!(text.EndsWith(SPLIT_CHAR_MINUS)))
                        {
                            // また、double.TryParseだと'NaN'も正常認識になるのでそれはさせない様に
                            if (!IsNumeric(text))
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }


            return ret;
        }

        /// <summary>
        /// アスタリスク変換をした数値
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseNumeric(string text, string asteriskChar)
        {
            bool ret = true;

            // Text longer than one character that ends with a period passes without further
            // checks, and so does text starting with a minus. Any other text must parse as a
            // double after the mask characters are removed. Example: "1*2" with "*" checks "12"
            // and passes.
            if (!(text.Length > 1 && text.EndsWith(SPLIT_CHAR_PERIOD)))
            {
                if (!text.StartsWith(SPLIT_CHAR_MINUS))
                {
                    // また、double.TryParseだと'NaN'も正常認識になるのでそれはさせない様に
                    if (!IsNumeric(RemoveAsterisk(text, asteriskChar)))
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 数値
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseNumber(string text)
        {
            bool ret = true;

            // PATTERN_NUMBER_NOT matches any non-digit, so the check passes only when every
            // character is a digit. Example: "123" passes and "12a" fails.
            if (!IsNotPattern(text, PATTERN_NUMBER_NOT))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// アスタリスク変換をした数値
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseNumber(string text, string asteriskChar)
        {
            bool ret = true;

            // Applies the digit-only rule after removing mask characters. If nothing but mask
            // characters was present, IsNotPattern sees an empty string and returns true.
            if (!IsNotPattern(RemoveAsterisk(text, asteriskChar), PATTERN_NUMBER_NOT))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 半角数値とアルファベット
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseNumberAlphabet(string text)
        {
            bool ret = true;

            // Passes only when every character is an ASCII letter or digit.
            if (!IsNotPattern(text, PATTERN_NUMBER_ALPHABET_NOT))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// アスタリスク変換をした半角数値とアルファベット
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseNumberAlphabet(string text, string asteriskChar)
        {
            bool ret = true;

            // Applies the letter-or-digit rule after removing mask characters.
            if (!IsNotPattern(RemoveAsterisk(text, asteriskChar), PATTERN_NUMBER_ALPHABET_NOT))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// アルファベット
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseAlphabet(string text)
        {
            bool ret = true;

            // Passes only when every character is an ASCII letter. Example: "abC" passes and "ab1"
            // fails.
            if (!IsNotPattern(text, PATTERN_ALPHABET_NOT))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// アスタリスク変換をしたアルファベット
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool CaseAlphabet(string text, string asteriskChar)
        {
            bool ret = true;

            // Applies the letter-only rule after removing mask characters.
            if (!IsNotPattern(RemoveAsterisk(text, asteriskChar), PATTERN_ALPHABET_NOT))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 文字列分割
        /// </summary>
        /// <param name="str"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        public static string[] Split(string str, string splitChar)
        {
            string[] strs = null;

            try
            {
                // Each character of splitChar is a separator on its own, and empty entries are
                // kept, so "a::b" split on ":" gives "a", "", "b". On failure, for example a null
                // str, a one-element array holding str is returned.
                strs = str.Split(splitChar.ToCharArray());
            }
            catch (Exception ex)
            {
                strs = new string[] { str };
                LogManager.Log(ex);
            }

            return strs;
        }

        /// <summary>
        /// スキーマ名をタグ名とnamespaceに分離
        /// </summary>
        /// <param name="schema">schema</param>
        /// <param name="schemas">分離した結果[tag,namespace]</param>
        /// <returns>True:分離成功 False:分離失敗</returns>
        public static bool SplitSchema(this string schema, out string[] schemas)
        {
            bool result = false;

            schemas = null;

            if (!string.IsNullOrWhiteSpace(schema))
            {
                // A schema with no separator gives false and leaves schemas null. Every separator
                // splits, so "a:b:c" gives three elements. For a string built by JoinSchema, index
                // 0 is the namespace and index 1 is the name.
                if (schema.IndexOf(SPLIT_CHAR) != -1)
                {
                    schemas = schema.Split(SPLIT_CHAR.ToCharArray());
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 文字列分割(CR + LF）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string[] SplitNewLine(this string str)
        {
            try
            {
                // Removing every CR first lets CRLF and LF line ends both split on LF alone. A
                // null str is logged here, and Split then returns an array holding one null.
                str = str.Replace(CARRIGE_RETURN_CODE, "");
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return Split(str, NEW_LINE_CODE);
        }

        /// <summary>
        /// 部分文字列
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startIndex">Index番号</param>
        /// <param name="length">長さ</param>
        /// <returns></returns>
        public static string Substring(string str, int startIndex, int length = -1)
        {
            string result = str;

            try
            {
                // A length of -1 means "to the end". If an index is out of range, the whole input
                // string is returned instead of a substring.
                if (length == -1)
                {
                    result = str.Substring(startIndex);
                }
                else
                {
                    result = str.Substring(startIndex, length);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return result;
        }

        /// <summary>
        /// 正規表現置き換え
        /// </summary>
        /// <param name="str"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string ReplacePattern(this string str, string pattern)
        {
            string result = str;

            // Removes every match of pattern. A null pattern, or one that throws, leaves the input
            // unchanged. CaseNumeric relies on this: an empty result means every character was in
            // the pattern.
            if (pattern != null)
            {
                try
                {
                    result = Regex.Replace(result, pattern, "");
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }

            return result;
        }

        /// <summary>
        /// 正規表現置き換え
        /// </summary>
        /// <param name="str"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string ReplacePattern(this string str, string pattern, string asteriskString)
        {
            StringBuilder sb = new StringBuilder();

            if (pattern != null)
            {
                try
                {
                    // Each character is tested on its own, so the pattern only ever sees one
                    // character at a time. Mask characters (the first char of asteriskString) are
                    // always kept, and every other character is kept or dropped by the pattern. A
                    // null pattern gives an empty string instead of the input.
                    char[] targetChars = str.ToArray();
                    char[] ast = asteriskString.ToArray();

                    for (int ii = 0; ii < targetChars.Length; ii++)
                    {
                        if(targetChars[ii] == ast[0])
                        {
                            sb.Append(ast[0]);
                        }
                        else
                        {
                            sb.Append(Regex.Replace(targetChars[ii].ToString(), pattern, ""));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// スキーマ名から、タグのみを取得する
        /// </summary>
        /// <param name="thisString"></param>
        /// <returns></returns>
        public static string RemoveNamespace(this string thisString)
        {
            string result = string.Empty;

            try
            {
                // Keeps the text after the last period, so "a.b.c" gives "c" and text with no
                // period comes back whole. Null input is logged and gives an empty string.
                result = thisString.Split(SPLIT_CHAR_NAMESPACE.ToCharArray()).Last();
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return result;
        }


        /// <summary>
        /// 一部を置き換える
        /// </summary>
        /// <param name="masterString"></param>
        /// <param name="replaceString"></param>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static string ReplaceElements(this string masterString, string replaceString, params int[] indexs)
        {
            string result = masterString;

            try
            {
                // Fields are separated by commas and indexes are zero-based. Indexes at or beyond
                // the field count are skipped. Example: "a,b,c" with "x" and indexes 0 and 2 gives
                // "x,b,x". A negative index throws, is logged, and the input is returned
                // unchanged.
                string[] strs = Split(masterString, ",");
                int length = strs.Length;
                foreach (int elem in indexs)
                {
                    if (elem < length)
                    {
                        strs[elem] = replaceString;
                    }
                }
                result = string.Join(",", strs);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return result;
        }


        /// <summary>
        /// スキーマ名生成
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="schemaNamespace"></param>
        /// <returns></returns>
        public static string JoinSchema(string schemaName, string schemaNamespace)
        {
            string result = string.Empty;

            try
            {
                // Writes the namespace first, then the separator, then the name: "ns" and "tag"
                // give "ns:tag", the form that SplitSchema takes apart.
                StringBuilder sb = new StringBuilder();
                sb.Append(schemaNamespace);
                sb.Append(StringExt.SPLIT_CHAR);
                sb.Append(schemaName);
                result = sb.ToString();
            }
            catch (Exception)
            {
                LogManager.Log(LogMessage.MSG087);
            }

            return result;
        }


        /// <summary>
        /// 文字列追加
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startIndex"></param>
        /// <param name="addString"></param>
        /// <returns></returns>
        public static string Insert(string str, int startIndex, string addString)
        {
            string result = str;

            try
            {
                // On an invalid index or a null argument, the exception is logged and str is
                // returned without the insertion.
                result = str.Insert(startIndex, addString);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return result;
        }


        /// <summary>
        /// ファイルフルパス生成処理
        /// </summary>
        /// <param name="directoryPath">ファイルディレクトリパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ファイルフルパス</returns>
        public static string CreateFilePath(this string directoryPath, string fileName)
        {
            string result = string.Empty;

            try
            {
                // A backslash is always added between the two parts, with no check for one that is
                // already there. Example: "dir" and "a.txt" give "dir\a.txt". Any exception leaves
                // an empty string and is not logged.
                StringBuilder sb = new StringBuilder();
                sb.Append(directoryPath);
                sb.Append("\\");
                sb.Append(fileName);
                result = sb.ToString();
            }
            catch (Exception)
            {
            }

            return result;
        }


        /// <summary>
        /// 画面要素の高さと表示名の高さから、テキストの上下左右のパディングを求める。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="fontSize"></param>
        /// <param name="paddings"></param>
        /// <param name="textType"></param>
        /// <returns></returns>
        public static bool GetPadding<T>(T model, int fontSize, out List<double> paddings, TextType textType = TextType.TEXT) where T : ControlLayoutBase<T>
        {
            bool ret = false;

            paddings = new List<double>();

            double height, displayNameHeight; // 画面要素の高さ、表示名の高さ
            // If either height string fails to parse, the method returns false and paddings stays
            // empty.
            if (double.TryParse(model.Height, out height) && double.TryParse(model.DisplayNameHeight, out displayNameHeight))
            {
                double areaHeight = height - displayNameHeight;
                // The text height is taken as five thirds of the adjusted font size, and the space
                // left over is split evenly between top and bottom, then floored. Example: Height
                // "40", DisplayNameHeight "10" and font 12 as TEXT give an area of 30, a text
                // height of 20 and floor(10 / 2) = 5. The paddings are then 10, 5, 10, 5 in left,
                // top, right, bottom order.
                double textHeight = (AdjustmentFontSize(fontSize, textType) * 5) / 3; // フォントサイズでのテキストの高さを求める
                double topBottom = Math.Floor(IntegerExt.Division(areaHeight - textHeight, 2)); // トップとボトムのパディングを求める

                double left = 10; // 左右は常に10
                paddings.Add(left); // Left
                paddings.Add(topBottom);  // Top
                paddings.Add(left); // Right
                paddings.Add(topBottom);  // bottom

                ret = true;
            }

            return ret;
        }
    }
}
