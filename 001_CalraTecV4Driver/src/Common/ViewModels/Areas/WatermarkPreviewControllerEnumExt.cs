/*
 * Maps between WatermarkPreviewControllerEnum values and preview control names. GetString indexes
 * the name table by the enum's integer value, and GetEnum returns a name's position in the same
 * table. The enum numbering therefore has to match the table order. Both methods fall back to the
 * first entry when the lookup fails.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    internal static class WatermarkPreviewControllerEnumExt
    {
        /// <summary>
        /// ウォーターマーク プレビューコントロールスキーマ文字列
        /// </summary>
        private static string[] WatermarkPreviewControllerEnums =
        {
            "",
            "PreviewX",
            "PreviewY",
            "PreviewAngle",
            "PreviewSize",
            "PreviewCenter"
        };

        /// <summary>
        /// 文字列取得処理です。
        /// </summary>
        /// <param name="watermarkPreviewControllerEnum">ウォーターマーク プレビューコントロールEnum</param>
        /// <returns>文字列</returns>
        public static string GetString(this WatermarkPreviewControllerEnum watermarkPreviewControllerEnum)
        {
            // Starts with the first entry, so an out-of-range enum value, which throws on the
            // index below, is logged and returns this entry instead.
            var value = WatermarkPreviewControllerEnums[0];
            try
            {
                value = WatermarkPreviewControllerEnums[(int)watermarkPreviewControllerEnum];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return value;
        }

        /// <summary>
        /// Enum取得処理です。
        /// </summary>
        /// <param name="schemaName">スキーマ文字列</param>
        /// <returns>ウォーターマーク プレビューコントロールEnum</returns>
        public static WatermarkPreviewControllerEnum GetEnum(string schemaName)
        {
            // Counts entries until a match. For example, "PreviewY" breaks at position 2, giving
            // the enum with value 2.
            var value = 0;
            foreach (var item in WatermarkPreviewControllerEnums)
            {
                if (Equals(item, schemaName)) break;
                value++;
            }

            // Reaching Length (6) means no entry matched. The name and count are logged and the
            // result falls back to 0.
            if (WatermarkPreviewControllerEnums.Length == value)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR, 1);
                LogManager.Log("Count", value, LogEnum.ERROR, 1);
                value = 0;
            }

            return (WatermarkPreviewControllerEnum)value;
        }
    }
}
