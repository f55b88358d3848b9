/*
 * Converts between CallerEnum values and caller names through one ordered string table, where an
 * entry's position is the integer value it stands for. GetString indexes the table by the enum's
 * integer value and falls back to entry 0 ("None") when that index has no entry. GetEnum goes the
 * other way: it strips "ViewModel" from a view model name, scans the table for an exact match, and
 * returns the match's position as a CallerEnum. Both directions depend on the table order matching
 * the enum, so a new name must be inserted at the position of its enum value.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// CallerEnumの拡張クラス
    /// </summary>
    internal static class CallerEnumExt
    {
        /// <summary>
        /// 呼び出し元
        /// </summary>
        private static string[] CallerEnums = 
                   { "None", 
                     "App", "MainWindow", 
                     "NavigationFrame", "NavigationArea", "CommonFrame", "DefaultArea", "Default", 
                     "Save", "Delete", "Favorites", 
                     "ControllerFrame",
                     "MainTab", 
                     "CopiesArea", "Copies", 
                     "Collate", 
                     "OriginalSizeArea", "OriginalSize", 
                     "OrientationArea", "Orientation", 
                     "ZoomArea", "Zoom", 
                     "NUpArea", "NUp",
                     "DocumentFilingArea", "DocumentFiling",
                     "PinCode",
                     "PaperSourceTab", 
                     "OutputSizeArea", "OutputSize", 
                     "PaperTrayArea", "PaperTray", 
                     "PaperTypeArea", "PaperType", 
                     "PaperTypeNoteArea", "PaperTypeNote",
                     "FinishingTab", 
                     "StapleArea", "Staple", "StaplePosition",
                     "PunchArea", "Punch", "PunchPosition",
                     "OffsetArea", "Offset", 
                     "LayoutTab", 
                     "TwoSidedPrintingArea", "TwoSidedPrinting", 
                     "BookletArea", "Booklet",
                     "BookletOutputSize",
                     "Split", 
                     "FitToPaperSize", 
                     "BindingDirection", 
                     "NUpOrder", 
                     "FrameBorder",
                     "ExceptFirst",
                     "Magnification",
                     "PrintPositionArea", "PrintPosition",
                     "JobHandlingTab", 
                     "PrintReleaseArea", "PrintRelease",
                     "StoredTo",
                     "AuthenticationArea", "Authentication", "UserNumber", "LoginName", "Password",
                     "UserNameArea", "UserName",
                     "JobNameArea", "JobName",
                     "AutoJobControlReviewArea", "AutoJobControlReview", 
                     "InsertsTab", 
                     "StampTab", 
                     "StampArea", "Stamp", "StampSetting",
                     "ImageQualityTab", 
                     "ColorModeArea", "ColorMode", 
                     "DetailedSettingsTab", 
                     "OtherSettingsArea", "OtherSettings", 
                     "MimicFrame", 
                     "PrivateFrame", 
                     "SubmitArea", "About", "Ok", "Cancel", 
                     "HeaderDialogFrame", 
                     "DefaultArea_Dialog", "Default_Dialog", 
                     "FooterDialogFrame", 
                     "SubmitArea_Dialog", "Ok_Dialog", "Cancel_Dialog",
                     "FooterDialogFrame_Sub",
                     "SubmitArea_Dialog_Sub", "Ok_Dialog_Sub", "Cancel_Dialog_Sub",
                     "ZoomDialog",
                     "ControllerDialogFrame_Zoom",
                     "ZoomSettingsArea", "ZoomPercent", "ReferencePoint",
                     "CustomPaperDialog",
                     "ControllerDialogFrame_CustomPaper", 
                     "CustomPaperArea", "CustomWidth", "CustomLength", "CustomUnit",
                     "WatermarkDialog", 
                     "WatermarkDialogStore",
                     "ControllerDialogFrame_Watermark",
                     "WatermarkPreviewArea", 
                     "WatermarkPresetArea", "WatermarkPreset", "WatermarkAdd", "WatermarkDelete",
                     "WatermarkPresetName", 
                     "WatermarkPrintingPattern", 
                     "WatermarkFirstPageOnly", 
                     "OtherSettingsDialog",
                     "ControllerDialogFrame_OtherSettings", 
                     "InputResolutionArea", "InputResolution", 
                     "ReductionMethodArea", "ReductionMethod",
                     "PrintableAreaArea", "PrintableArea",
                     "JobNameShorteningArea", "JobNameShortening",
                     "PrintPositionDialog",
                     "ControllerDialogFrame_PrintPosition",
                     "PrintPositionKindArea", "PrintPositionKind",
                     "MarginShiftTab_Dialog", "MarginShiftArea", "MarginShift", 
                     "MarginShiftPreviewArea", "MarginShiftPreview",
                     "MarginShiftPositionArea", 
                     "MarginShiftWidth10", "MarginShiftUnit10",
                     "MarginShiftWidth20", "MarginShiftUnit20",
                     "MarginShiftWidth30", "MarginShiftUnit30",
                     "MarginShiftPosition", 
                     "CustomTab_Dialog", "OddPageArea", "OddX", "OddY", "EvenPageArea", "EvenX", "EvenY",
                     "UnitArea", "PrintPositionUnit", 
                     "FavoritesDialog",
                     "ControllerDialogFrame_Favorites", 
                     "FavoritesNameArea", "FavoritesName", 
                     "CurrentSettingsArea", "CurrentSettings", "MimicArea", "Mimic",
                     "WatermarkAddDialog", 
                     "WatermarkAddDialogStore", 
                     "ControllerDialogFrame_WatermarkAdd",
                     "WatermarkAddSettingNameArea", "WatermarkAddPreviewArea", "WatermarkAddSettingName"
                   };

        /// <summary>
        /// CallerEnumからstringに変換
        /// </summary>
        /// <param name="callerEnum">
        /// 呼び出し元
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static string GetString(this CallerEnum callerEnum)
        {
            // Starts as "None" so that a failed lookup below returns it instead of propagating the
            // exception.
            var rtn = CallerEnums[0];

            // A value outside 0..Length-1, including a negative one, throws
            // IndexOutOfRangeException, which is caught below. For example, 0 gives "None" and 1
            // gives "App".
            try
            {
                rtn = CallerEnums[(int)callerEnum];
            }
            catch (Exception e)
            {
                // Logged at ERROR level; the caller still receives "None" rather than an
                // exception.
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// CallerEnum for viewModelName
        /// </summary>
        /// <param name="viewModelName">
        /// viewModelName
        /// </param>
        /// <returns>
        /// CallerEnum for viewModelName
        /// </returns>
        public static CallerEnum GetEnum(string viewModelName)
        {
            // Every occurrence of "ViewModel" is removed, not only a suffix. For example,
            // "ZoomDialogViewModel" becomes "ZoomDialog", which the scan then finds at its table
            // position. A null name throws here, before any lookup.
            viewModelName = viewModelName.Replace("ViewModel", string.Empty);

            // Counts the entries already passed, so when the loop breaks it holds the index of the
            // first match.
            var num = 0;

            foreach (var str in CallerEnums)
            {
                // object.Equals compares string contents case-sensitively, so "zoomdialog" does
                // not match "ZoomDialog"; the first matching position wins.
                if (object.Equals(str, viewModelName))
                {
                    break;
                }

                num++;
            }

            // num reaches Length only when the loop ran to the end without a match.
            if (CallerEnums.Length == num)
            {
                // The unmatched name and the final count are written as detail lines under the
                // MSG128 entry.
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("ViewModelName", viewModelName, LogEnum.ERROR, 1);
                LogManager.Log("Count", num, LogEnum.ERROR, 1);

                // Falls back to 0, so an unknown view model maps to the same value as "None".
                num = 0;
            }

            // The cast does not check the enum's defined values; the result is the table position
            // as it stands.
            return (CallerEnum)num;
        }
    }
}
