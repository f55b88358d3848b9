/*
 * Refreshes the print position controls: the MarginShift area (three width/unit pairs plus a
 * position combo box) and the Odd/Even offset text boxes. DisplayUpdate stores the
 * UserControlModels singleton in the inherited _UserControlModels field, which the helper methods
 * read. When the caller is FAVORITES, it also works out whether the Factory Defaults favorite is
 * selected. It then updates the MarginShift area before the Odd/Even area, passing that flag to
 * both. Each area first hides all of its models if any model cannot be used. Otherwise it decides
 * visibility and unit conversion, which is done by the inherited ChangeUnit, depending on the
 * caller.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using System;
using System.Text;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// 印刷位置：表示更新マネージャー
    /// </summary>
    internal class DisplayUpdateManagerPrintPosition : DisplayUpdateManagerBase
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        public static bool DisplayUpdate(CallerEnum callerEnum = CallerEnum.NONE)
        {
            bool result = false;

            LogManager.Log_START(LogMessage.MSG157, callerEnum.GetString());

            // This shared field must be set first, because both area updates read their models
            // from it.
            _UserControlModels = SingletonModelBase<UserControlModels>.Instance;

            // Can only become true for a FAVORITES caller. Other callers always pass false to
            // ChangeUnit.
            bool factoryDefaultsFlag = false;

            // FAVORITES以外はPrinterInfoを使用できるから　FACTORY default判定の必要がある
            if (callerEnum == CallerEnum.FAVORITES)
            {
                // 現在のFAVORITESのモデルを取得
                ShComboBoxModel shComboBoxModel = _UserControlModels.Favorite;

                // UserControlModelに使用不可能が含まれているかチェック
                if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
                {
                    FavoriteSN favoriteSN = FavoriteSNExt.GetEnum(shComboBoxModel.GetSelectedSchemaName());

                    // FACTORY defaultsの場合に値を切り替える。
                    if (favoriteSN == FavoriteSN.FACTORY_DEFAULTS)
                    {
                        // Set only when the Favorite combo box can be used and its selected schema
                        // name maps to FACTORY_DEFAULTS.
                        factoryDefaultsFlag = true;
                    }
                }

            }

            // MarginShift
            LogManager.Log_TARGET("MarginShift Area", LogEnum.TARGET);
            UpdateArea_MarginShift(callerEnum, factoryDefaultsFlag);

            // Odd/Even
            LogManager.Log_TARGET("Odd/Even Area", LogEnum.TARGET);
            UpdateArea_OddEven(callerEnum, factoryDefaultsFlag);

            // Nothing above reports failure, so the method always returns true.
            result = true;

            LogManager.Log_END(LogMessage.MSG157, result.ToString());

            return result;
        }

        // MarginShift

        /// <summary>
        /// 印刷位置　MarginShiftエリアを更新する
        /// </summary>
        private static void UpdateArea_MarginShift(CallerEnum callerEnum, bool factoryDefaultsFlag)
        {
            // モデル
            ShComboBoxModel MarginShift = _UserControlModels.MarginShift;
            ShTextBoxWithCountModel MarginShiftWidth10 = _UserControlModels.MarginShiftWidth10;
            ShComboBoxModel MarginShiftUnit10 = _UserControlModels.MarginShiftUnit10;
            ShTextBoxWithCountModel MarginShiftWidth20 = _UserControlModels.MarginShiftWidth20;
            ShComboBoxModel MarginShiftUnit20 = _UserControlModels.MarginShiftUnit20;
            ShTextBoxWithCountModel MarginShiftWidth30 = _UserControlModels.MarginShiftWidth30;
            ShComboBoxModel MarginShiftUnit30 = _UserControlModels.MarginShiftUnit30;
            ShComboBoxModel MarginShiftPosition = _UserControlModels.MarginShiftPosition;

            // UserControlModelに使用不可能が含まれているかチェック
            if (!(UserControlModelsManager.IsAllUsable(MarginShift, MarginShiftWidth10,
                    MarginShiftUnit10, MarginShiftWidth20, MarginShiftUnit20, MarginShiftWidth30, MarginShiftUnit30,
                    MarginShiftPosition
                )))
            {
                // One unusable model hides all eight, so the area is never shown in part.
                UserControlModelsManager.HideModels(MarginShift, MarginShiftWidth10,
                    MarginShiftUnit10, MarginShiftWidth20, MarginShiftUnit20, MarginShiftWidth30, MarginShiftUnit30,
                    MarginShiftPosition
                );
                return;
            }

            // The selected MarginShift option decides which width/unit pair stays visible.
            MarginShiftSN marginShiftSN = MarginShiftSNExt.GetEnum(MarginShift.GetSelectedSchemaName());

            // MarginShift
            ChangeMarginShift_MarginShift(marginShiftSN, MarginShiftSN.MARGIN_SHIFT1, MarginShiftWidth10, MarginShiftUnit10);
            // Each call collapses the pair whose option is not selected. For MARGIN_SHIFT2, pairs
            // 10 and 30 are collapsed and pair 20 is left as it is. For NONE, all three are
            // collapsed.
            ChangeMarginShift_MarginShift(marginShiftSN, MarginShiftSN.MARGIN_SHIFT2, MarginShiftWidth20, MarginShiftUnit20);
            ChangeMarginShift_MarginShift(marginShiftSN, MarginShiftSN.MARGIN_SHIFT3, MarginShiftWidth30, MarginShiftUnit30);

            // MarginShift --> MarginShiftPosition
            ChangeMarginShift_MarginShiftPosition(marginShiftSN, MarginShiftPosition);

            // Callers that refresh the whole screen convert all three pairs, a unit combo box
            // caller converts only its own pair, and width and other callers skip the conversion.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.DEFAULT_DIALOG:
                    ChangeMarginShiftUnit_MarginShiftWidth(factoryDefaultsFlag, MarginShiftUnit10, MarginShiftWidth10);
                    ChangeMarginShiftUnit_MarginShiftWidth(factoryDefaultsFlag, MarginShiftUnit20, MarginShiftWidth20);
                    ChangeMarginShiftUnit_MarginShiftWidth(factoryDefaultsFlag, MarginShiftUnit30, MarginShiftWidth30);
                    break;
                case CallerEnum.MARGIN_SHIFT_UNIT10:
                    ChangeMarginShiftUnit_MarginShiftWidth(factoryDefaultsFlag, MarginShiftUnit10, MarginShiftWidth10);
                    break;
                case CallerEnum.MARGIN_SHIFT_UNIT20:
                    ChangeMarginShiftUnit_MarginShiftWidth(factoryDefaultsFlag, MarginShiftUnit20, MarginShiftWidth20);
                    break;
                case CallerEnum.MARGIN_SHIFT_UNIT30:
                    ChangeMarginShiftUnit_MarginShiftWidth(factoryDefaultsFlag, MarginShiftUnit30, MarginShiftWidth30);
                    break;
                case CallerEnum.MARGIN_SHIFT_WIDTH20:
                case CallerEnum.MARGIN_SHIFT_WIDTH30:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 印刷位置　MarginShift　表示切替
        /// </summary>
        private static bool ChangeMarginShift_MarginShift(MarginShiftSN marginShiftSN, MarginShiftSN targetMarginShiftSN, ShTextBoxWithCountModel MarginShiftWidth, ShComboBoxModel MarginShiftUnit)
        {

            // Only ever collapses; the matching pair's visibility is not set here, so it keeps its
            // earlier value.
            if (marginShiftSN != targetMarginShiftSN)
            {
                // Hiddenの切り替え
                MarginShiftWidth.Visibility = VisibilityEnum.Collapsed;
                MarginShiftUnit.Visibility = VisibilityEnum.Collapsed;
            }

            return true;

        }

        /// <summary>
        /// 印刷位置　MarginShiftPosition　表示切替
        /// </summary>
        public static bool ChangeMarginShift_MarginShiftPosition(MarginShiftSN marginShiftSN, ShComboBoxModel MarginShiftPosition)
        {
            // Returns false only when an exception is caught and logged; both normal paths return
            // true.
            bool result = false;

            try
            {

                /*（印刷位置でNONEを選択した時の表示制御）NONEの場合は、MarginShiftPositionを非表示にする*/
                if (marginShiftSN == MarginShiftSN.NONE)
                {

                    // With no margin shift selected, the position combo box has no meaning, so it
                    // is collapsed; any other option leaves its visibility unchanged.
                    MarginShiftPosition.Visibility = VisibilityEnum.Collapsed;

                    result = true;
                    return result;

                }

                result = true;

            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return result;

        }

        /// <summary>
        /// 印刷位置　MarginShiftUnit　関連テキストボックス表示切替
        /// </summary>
        private static void ChangeMarginShiftUnit_MarginShiftWidth(bool factoryDefaultsFlag, ShComboBoxModel MarginShiftUnit, ShTextBoxWithCountModel MarginShiftWidth)
        {

            // Passes the arguments to ChangeUnit in the order unit, text box, flag.
            ChangeUnit(MarginShiftUnit, MarginShiftWidth, factoryDefaultsFlag);
            return;
        }

        // Odd/Even

        /// <summary>
        /// 印刷位置　Odd/Evenエリアを更新する
        /// </summary>
        private static void UpdateArea_OddEven(CallerEnum callerEnum, bool factoryDefaultsFlag)
        {
            // Only these callers refresh Odd/Even. PRINT_POSITION_UNIT is handled here but not in
            // the MarginShift switch, and the MarginShift unit callers are not handled here.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.PRINT_POSITION_UNIT:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return;
            }

            // モデル
            ShComboBoxModel PrintPositionUnit = _UserControlModels.PrintPositionUnit;
            ShTextBoxWithCountModel OddX = _UserControlModels.OddX;
            ShTextBoxWithCountModel OddY = _UserControlModels.OddY;
            ShTextBoxWithCountModel EvenX = _UserControlModels.EvenX;
            ShTextBoxWithCountModel EvenY = _UserControlModels.EvenY;

            // UserControlModelに使用不可能が含まれているかチェック
            if (!(UserControlModelsManager.IsAllUsable(PrintPositionUnit, OddX, OddY, EvenX, EvenY)))
            {
                // One unusable model hides the unit combo box and all four offset text boxes
                // together.
                UserControlModelsManager.HideModels(PrintPositionUnit, OddX, OddY, EvenX, EvenY);
                return;
            }

            // All four offsets share the one PrintPositionUnit selection, so each is converted
            // with the same unit and flag.
            ChangePrintPositionUnit_OddEven(factoryDefaultsFlag, PrintPositionUnit, OddX);
            ChangePrintPositionUnit_OddEven(factoryDefaultsFlag, PrintPositionUnit, OddY);
            ChangePrintPositionUnit_OddEven(factoryDefaultsFlag, PrintPositionUnit, EvenX);
            ChangePrintPositionUnit_OddEven(factoryDefaultsFlag, PrintPositionUnit, EvenY);

        }

        /// <summary>
        /// 印刷位置　PrintPositionUnit　関連テキストボックス表示切替
        /// </summary>
        private static void ChangePrintPositionUnit_OddEven(bool factoryDefaultsFlag, ShComboBoxModel PrintPositionUnit, ShTextBoxWithCountModel ShTextBoxWithCountModel)
        {
            // The same ChangeUnit path as the MarginShift widths, applied to one Odd/Even text
            // box.
            ChangeUnit(PrintPositionUnit, ShTextBoxWithCountModel, factoryDefaultsFlag);

        }

    }
}
