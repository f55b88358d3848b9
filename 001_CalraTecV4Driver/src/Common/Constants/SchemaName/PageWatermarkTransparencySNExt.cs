/*
 * Translates the page watermark transparency enum to and from two string forms: schema names such
 * as "Transparency1", and digit strings "0" to "3". Both tables are indexed by the enum's integer
 * value and keep an empty string at index 0, so each digit string is one less than its index.
 * GetString and GetInt index directly. GetEnum and GetEnumFromInt scan linearly for an exact match
 * and fall back to 0, with error logging, when nothing matches.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// ページウォーターマーク透かし文字列挙型
    /// </summary>
    internal static class PageWatermarkTransparencySNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] PageWatermarkTransparencySNs =
            { "",
             "None",
             "Transparency1",
             "Transparency2",
             "OverPrinting"};

        /// <summary>
        /// ページウォーターマーク透かし文字をスキーマ名にして返す
        /// </summary>
        /// <param name="pageWatermarkTransparencySN">ページウォーターマーク透かし文字列挙型</param>
        /// <returns>ページウォーターマーク透かし文字スキーマ名</returns>
        public static string GetString(this PageWatermarkTransparencySN pageWatermarkTransparencySN)
        {
            // Defaults to the empty entry. If an out-of-range value throws inside the try, this is
            // what gets returned.
            var retStr = PageWatermarkTransparencySNs[0];

            try
            {
                retStr = PageWatermarkTransparencySNs[(int)pageWatermarkTransparencySN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名からページウォーターマーク透かし文字IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ページウォーターマーク透かし文字列挙型</returns>
        public static PageWatermarkTransparencySN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // The counter stops at the index of the first exact match; object.Equals compares
            // string contents ordinally and case-sensitively. For example, "Transparency2" stops
            // it at 3. An empty schemaName matches index 0 and returns 0 without logging.
            foreach (string nextID in PageWatermarkTransparencySNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            // The counter reaches the table length only when no entry matched, including null
            // input or differently cased input such as "none". That case is logged with the input
            // and the count, then reset to 0.
            if (PageWatermarkTransparencySNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (PageWatermarkTransparencySN)iLossIDs;
        }

        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] PageWatermarkTransparencySNsInt =
            { "",
              "0",
              "1",
              "2",
              "3"};

        /// <summary>
        /// ページウォーターマーク透かし文字をスキーマ名にして返す
        /// </summary>
        /// <param name="pageWatermarkTransparencySN">ページウォーターマーク透かし文字列挙型</param>
        /// <returns>ページウォーターマーク透かし文字スキーマ名</returns>
        public static string GetInt(this PageWatermarkTransparencySN pageWatermarkTransparencySN)
        {
            var retStr = PageWatermarkTransparencySNsInt[0];

            try
            {
                // A value of 2, whose schema name is "Transparency1", comes back as "1".
                retStr = PageWatermarkTransparencySNsInt[(int)pageWatermarkTransparencySN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名からページウォーターマーク透かし文字IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ページウォーターマーク透かし文字列挙型</returns>
        public static PageWatermarkTransparencySN GetEnumFromInt(string schemaName)
        {
            int iLossIDs = 0;
            // Same scan over the digit table: "3" yields 4, while "4" or any other unlisted string
            // finds no entry and falls to 0 below.
            foreach (string nextID in PageWatermarkTransparencySNsInt)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (PageWatermarkTransparencySNsInt.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (PageWatermarkTransparencySN)iLossIDs;
        }
    }
}
