/*
 * Drives the margin shift combo box, whose item labels get a suffix built from the
 * MarginShiftWidth10, 20 and 30 text box models in UserControlModels. Init opens a window in which
 * EditItemSources rewrites those suffixes, and DisplayUpdate closes it before reloading the
 * MarginShift model, so suffixes are only recomputed between Init and the next DisplayUpdate. On a
 * selection, the parent event receives a clone of the item before base handling, and only while
 * DisplayUpdateManager.UpdateStatus is true.
 */
using System.Collections.ObjectModel;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class MarginShiftViewModel : ShComboBoxViewModelBase<MarginShiftViewModel>
    {
        /// <summary>
        /// Gate for label rewriting; it starts at DISALLOW, so item-source edits before Init leave
        /// labels alone.
        /// </summary>
        private AllowEnum _EditItemSourcesAllowEnum = AllowEnum.DISALLOW;

        //ComboBoxの選択肢が更新された場合
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Set before base.Init so any item-source edit made during initialization already
            // rewrites suffixes.
            _EditItemSourcesAllowEnum = AllowEnum.ALLOW;
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Cleared before SetModel, so any item-source edit caused by reloading leaves labels
            // as they are.
            _EditItemSourcesAllowEnum = AllowEnum.DISALLOW;
            SetModel(SingletonModelBase<UserControlModels>.Instance.MarginShift);
        }

        //コントロールデータ更新
        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.MarginShift = _ShComboBoxModel;
        }

        protected override ObservableCollection<ItemSource> EditItemSources(
            ObservableCollection<ItemSource> itemSources)
        {
            if (_EditItemSourcesAllowEnum.GetBool())
            {
                var userControlModels = SingletonModelBase<UserControlModels>.Instance;

                foreach (var itemSource in itemSources)
                {
                    ShTextBoxWithCountModel shTextBoxWithCountModel = null;
                    // Each item's Id maps to one width model: MARGIN_SHIFT1 to MarginShiftWidth10,
                    // MARGIN_SHIFT2 to 20, MARGIN_SHIFT3 to 30; NONE and other ids get none.
                    switch (SchemaName.MarginShiftSNExt.GetEnum(itemSource.Id))
                    {
                        case SchemaName.MarginShiftSN.MARGIN_SHIFT1:
                            shTextBoxWithCountModel = userControlModels.MarginShiftWidth10;
                            break;
                        case SchemaName.MarginShiftSN.MARGIN_SHIFT2:
                            shTextBoxWithCountModel = userControlModels.MarginShiftWidth20;
                            break;
                        case SchemaName.MarginShiftSN.MARGIN_SHIFT3:
                            shTextBoxWithCountModel = userControlModels.MarginShiftWidth30;
                            break;
                        case SchemaName.MarginShiftSN.NONE:
                            break;
                        default:
                            break;
                    }

                    // Items without a width model keep their existing LabelSuffix.
                    if (!Equals(shTextBoxWithCountModel, null))
                    {
                        var micronConvertedText = shTextBoxWithCountModel.Text;

                        var format = string.Empty;
                        var unitEnum = shTextBoxWithCountModel.Unit;
                        // The label format resource is chosen by unit; every unit except INCH,
                        // MILLI included, uses the millimetre format.
                        switch (unitEnum)
                        {
                            case UnitEnum.INCH:
                                format = ResourcesManager.Instance.GetString(
                                    ResourcesEnum.MARGIN_SHIFT_OPTION_INCH);
                                break;
                            case UnitEnum.MILLI:
                                format = ResourcesManager.Instance.GetString(
                                    ResourcesEnum.MARGIN_SHIFT_OPTION_MILLI);
                                break;
                            default:
                                format = ResourcesManager.Instance.GetString(
                                    ResourcesEnum.MARGIN_SHIFT_OPTION_MILLI);
                                break;
                        }

                        // The model text becomes display text through ConvertFromMicron, given the
                        // unit and the value GetUnitValue returns for it.
                        var intValue = shTextBoxWithCountModel.GetUnitValue(unitEnum);
                        var printedText = micronConvertedText.ConvertFromMicron(
                            unitEnum,
                            intValue);

                        var notation = shTextBoxWithCountModel.Unit.GetNotation();
                        var labelSuffix = string.Empty;
                        try
                        {
                            // Index is padded to two digits, so index 3 gives "03" as the first
                            // format argument and the converted width is the second.
                            var equationIndex = string.Format("{0:00}", itemSource.Index);
                            labelSuffix = string.Format(format, equationIndex, printedText);
                        }
                        catch (System.Exception e)
                        {
                            // A formatting failure, such as a resource format that names more than
                            // the two supplied arguments, is logged with MSG087 and the exception,
                            // and the suffix falls back to empty.
                            LogManager.Log(LogMessage.MSG087);
                            LogManager.Log(e);
                        }

                        itemSource.LabelSuffix = labelSuffix;
                    }
                }
            }

            // Items are changed in place, and the same collection then goes through the base edit.
            return base.EditItemSources(itemSources);
        }

        //値選択
        public override void OnSelectionChanged(ItemSource parameter)
        {
            // The parent is notified only while DisplayUpdateManager.UpdateStatus is true, and
            // before base selection handling runs.
            if (DisplayUpdateManager.UpdateStatus)
            {
                var parentEvent = new CallEventModel();
                parentEvent.ItemSource = parameter.Clone();
                CallParentEvent(parentEvent);
            }

            base.OnSelectionChanged(parameter);
        }
    }
}
