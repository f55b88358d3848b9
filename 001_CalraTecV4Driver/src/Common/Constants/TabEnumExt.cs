/*
 * Supplies per-tab data indexed by TabEnum's integer value: a tab name from one array and a name
 * resource from a parallel array. Both arrays must stay in TabEnum order and have the same length.
 * The last two entries are dialogs whose resource is NONE.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// TabEnumの拡張クラス
    /// </summary>
    internal static class TabEnumExt
    {
        /// <summary>
        /// タブ名配列(TabEnumと同じ順番)
        /// </summary>
        private static string[] TabEnums =
        {
            "MainTab",
            "PaperSourceTab",
            "FinishingTab",
            "LayoutTab",
            "JobHandlingTab",
            "InsertsTab",
            "StampTab",
            "ImageQualityTab",
            "DetailedSettingsTab",
            "MarginShiftTab_Dialog",
            "CustomTab_Dialog"
        };

        /// <summary>
        /// タブ名リソース配列(TabEnumと同じ順番)。リソースの無いタブはNONE
        /// </summary>
        private static ResourcesEnum[] ResourcesEnums =
        {
            ResourcesEnum.TAB_NAME_MAIN,
            ResourcesEnum.TAB_NAME_PAPER_SOURCE,
            ResourcesEnum.TAB_NAME_FINISHING,
            ResourcesEnum.TAB_NAME_LAYOUT,
            ResourcesEnum.TAB_NAME_JOB_HANDLING,
            ResourcesEnum.TAB_NAME_INSERTS,
            ResourcesEnum.TAB_NAME_STAMP,
            ResourcesEnum.TAB_NAME_IMAGE_QUALITY,
            ResourcesEnum.TAB_NAME_DETAILED_SETTINGS,
            ResourcesEnum.NONE,
            ResourcesEnum.NONE
        };

        /// <summary>
        /// タブ名取得
        /// </summary>
        /// <param name="tabEnum">タブ</param>
        /// <returns>タブ名</returns>
        public static string GetString(this TabEnum tabEnum)
        {
            // The fallback is the tab name at position GlobalVarDefine.INIT_INT. An out-of-range
            // value throws, is logged, and returns that name.
            string retString = TabEnums[GlobalVarDefine.INIT_INT];

            try
            {
                retString = TabEnums[(int)tabEnum];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retString;
        }

        /// <summary>
        /// 全タブのタブ名リソースを取得
        /// </summary>
        /// <returns>タブ名リソース(TabEnumの順番)</returns>
        public static ResourcesEnum[] GetResourcesEnums()
        {
            // Returns the array itself, not a copy, so callers share it and must not write to it.
            // Position i holds the resource for the tab whose integer value is i.
            return ResourcesEnums;
        }
    }
}
