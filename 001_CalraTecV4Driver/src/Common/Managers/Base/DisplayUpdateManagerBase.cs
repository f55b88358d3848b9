/*
 * Static helpers shared by display-update managers, all working on the single static
 * _UserControlModels collection, which must be assigned before ResetModels or SetNonActive run.
 * ResetModels makes every created model visible and active, and SetNonActive then disables created
 * combo boxes that hold at most one item; calling ResetModels afterwards re-enables them, so the
 * order of the two calls matters. ChangeUnit and ChangeUnitCustom read the unit chosen in a parent
 * combo box, set it on a child text box and rewrite the child's text. Both log and swallow any
 * exception.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using System;
using System.Collections.Generic;
using System.Linq;

/// Summary
///     ・フォルダ毎のDispayが必要とする値を更新するクラス郡の基本クラス
namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// displayのUpdate管理用
    /// </summary>
    internal class DisplayUpdateManagerBase : ManagerBase
    {
        /// <summary>
        /// モデルクラス
        /// </summary>
        protected static UserControlModels _UserControlModels;

        /// <summary>
        /// モデルのリソース再取得
        /// </summary>
        /// <returns></returns>
        protected static bool ResetModels()
        {
            // Stays false only when GetModelPropeties fails; an empty model list still returns
            // true.
            bool rt = false;

            List<UserControlModelBase> userControlModels = null;
            if (_UserControlModels.GetModelPropeties(ref userControlModels))
            {
                foreach (var model in userControlModels)
                {
                    // Models whose CreateStatus is false are skipped and keep their current
                    // Visibility and IsEnabled.
                    if (model.CreateStatus.GetBool())
                    {
                        model.Visibility = VisibilityEnum.Visible;
                        model.IsEnabled = IsEnabledEnum.ACTIVE;
                    }
                }
                rt = true;
            }

            return rt;
        }

        /// <summary>
        /// 非アクティブ
        /// </summary>
        /// <returns></returns>
        protected static bool SetNonActive()
        {
            bool rt = false;

            List<ShComboBoxModel> shComboBoxModels = null;
            if (_UserControlModels.GetModelPropeties(ref shComboBoxModels))
            {
                foreach (var model in shComboBoxModels)
                {
                    // Count <= 1 covers both empty and single-item boxes: a box with 0 or 1 items
                    // becomes NON_ACTIVE, while a box with 2 items is left as it is. Nothing here
                    // sets a box back to ACTIVE.
                    if (model.CreateStatus.GetBool() && model.ComboBox_ItemsSource.Count <= 1)
                    {
                        model.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                    }
                }
                rt = true;
            }

            return rt;
        }

        /// <summary>
        /// 単位の切り替え
        /// </summary>
        /// <param name="parentModel"></param>
        protected static void ChangeUnit(ShComboBoxModel parentModel, ShTextBoxWithCountModel childModel, bool factoryDefaultsFlag)
        {
            try
            {
                // When the parent/child pair is not usable, the method returns and the child's
                // unit and text stay unchanged.
                if (!UserControlModelsManager.IsAllUsableParent(parentModel, childModel))
                {
                    return;
                }
                var unitSN = UnitSNExt.GetEnum(parentModel.SelectedItemSource.Id);
                childModel.Unit = unitSN.GetUnitEnums();

                // With factoryDefaultsFlag set, only the unit changes, and the text and init value
                // keep their current values.
                if (!factoryDefaultsFlag)
                {
                    // The text is parsed as a double and corrected for the new unit. The same
                    // result goes to both Text and ParameterInitValue, so the two stay equal.
                    var uIValue = UnitEnumExt.CorrectionValue(childModel.Unit, childModel.Text.ToDouble());
                    childModel.Text = uIValue;
                    childModel.TicketsParameterInitNode.ParameterInitValue = uIValue;
                }

            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }


        }
        /// <summary>
        /// Custom-unit variant of ChangeUnit: the unit comes from GetUnitCustomEnums, and the text
        /// is always rewritten because there is no factory-defaults switch.
        /// </summary>
        protected static void ChangeUnitCustom(ShComboBoxModel parentModel, ShTextBoxWithCountModel childModel)
        {
            try
            {
                if (!UserControlModelsManager.IsAllUsableParent(parentModel, childModel))
                {
                    return;
                }
                var unitSN = UnitSNExt.GetEnum(parentModel.SelectedItemSource.Id);
                childModel.Unit = unitSN.GetUnitCustomEnums();

                // Falls back to 0 decimal places when Unit is not found in Units; the first
                // matching entry wins.
                int decimalPlace = 0;

                foreach (var model in childModel.Units)
                {
                    if (model.Item1.Equals(childModel.Unit))
                    {
                        decimalPlace = model.Item2;
                        break;
                    }
                }
                // The text goes through ConvertFromMicron with the unit and the decimal places
                // found above, then back through ConvertToMicron, and that result replaces the
                // text.
                var uIValue = childModel.Text.ConvertFromMicron(childModel.Unit, decimalPlace);
                childModel.Text = uIValue.ConvertToMicron(childModel.Unit).ToString();
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }
        }
    }
}
