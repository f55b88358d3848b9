/*
 * Zoom checkbox button whose checkbox switches the zoom feature on or off and also enables or
 * disables the button, so the button's enabled state follows the checked state. Checking or
 * unchecking first sets DialogManager's zoom-dialog permission, then runs the base handling. The
 * model is held in `_ZoomModel` and in the shared UserControlModels Zoom slot, which DisplayUpdate
 * reloads from.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Base;
using ZoomModel = CalraTec.V4Driver.Common.Models.Controls.ShButtonWithCheckBoxModelExt.ZoomModel;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// ViewModel
    /// チケット項目のzoomに対応するチェックボックス付きボタンのViewModel
    /// </summary>
    internal class ZoomViewModel : ShButtonWithCheckBoxViewModelBase<ZoomViewModel>
    {
        #region Private Property(Backing Fields etc.)

        private ZoomModel _ZoomModel;

        #endregion Private Property(Backing Fields etc.)

        #region Public Property

        /// <summary>
        /// Mode.
        /// </summary>
        public ZoomModel ZoomModel
        {
            get
            {
                return _ZoomModel;
            }
        }

        #endregion Public Property

        #region Public Method

        /// <summary>
        /// Mode設定.
        /// </summary>
        /// <param name="model">設定するmodel</param>
        public void SetModel(ZoomModel model)
        {
            // Assigned before validation, so a rejected model still becomes the target of later
            // ChangedModel calls.
            _ZoomModel = model;

            if (SetModel<ZoomModel>(model))
            {
                _Button_Content = model.Button_Content;
                _CheckBox_IsChecked = model.CheckBox_IsChecked.ToIsChecked();
                // The button's enabled state is derived from the checkbox state, not from the
                // model's Button_IsEnabled field: checked means enabled.
                _Button_IsEnabled = model.CheckBox_IsChecked.ToIsChecked();
                SetPropertyChanged();
            }
        }

        #endregion Public Method

        #region Protected Method

        /// <summary>
        /// Model変更時処理.
        /// </summary>
        /// <param name="isCheckedEnum">IsCheckedEnum.CHECKED or IsCheckedEnum.NONE</param>
        protected override void ChangedModel(IsCheckedEnum isCheckedEnum)
        {
            LogManager.Log_START(LogMessage.MSG047);

            // With && short-circuiting, UpdateSelected runs only when CheckCreateStatus passes, so
            // a model that fails that check is never modified.
            if (CheckCreateStatus(_ZoomModel) && UpdateSelected(isCheckedEnum))
            {
                LogManager.Log_TARGET(isCheckedEnum.ToString(),LogEnum.TARGET);

                UpdateUserControlModels();
                CallDisplayUpdateEvent();
            }

            // The end is logged with no result value, whether or not the model changed.
            LogManager.Log_END(LogMessage.MSG047);
        }

        /// <summary>
        /// Model選択項目の変更を行う.
        /// </summary>
        /// <param name="parameter">IsCheckedEnum.CHECKEDかIsCheckedEnum.NONE</param>
        /// <returns>bool true:選択項目の変更を行った.false:選択項目の変更を行っていない</returns>
        protected override bool UpdateSelected(IsCheckedEnum parameter)
        {
            bool ret = false;

            // Example: for an unchecked model, CHECKED sets CheckBox_IsChecked to CHECKED and
            // Button_IsEnabled to ACTIVE, puts the OnOption in the feature node and returns true.
            if (_ZoomModel.CheckBox_IsChecked != parameter)
            {
                _ZoomModel.CheckBox_IsChecked = parameter;

                if (parameter.Equals(IsCheckedEnum.CHECKED))
                {
                    _ZoomModel.Button_IsEnabled = IsEnabledEnum.ACTIVE;
                    _ZoomModel.TicketsFeatureNode.SelectedOption = _ZoomModel.OnOption.Clone();
                }
                else
                {
                    _ZoomModel.Button_IsEnabled = IsEnabledEnum.NON_ACTIVE;
                    _ZoomModel.TicketsFeatureNode.SelectedOption = _ZoomModel.OffOption.Clone();
                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Modelの更新.
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // Writes back `_ZoomModel`, the same model that SetModel loaded from this slot.
            SingletonModelBase<UserControlModels>.Instance.Zoom = _ZoomModel;
        }

        #endregion Protected Method

        #region Override

        /// <summary>
        /// 表示内容の更新.
        /// </summary>
        /// <param name="callerEnum">呼び元</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.Zoom);
        }

        public override void OnChecked(IsCheckedEnum parameter)
        {
            // Set before the base handler runs, and set even when the checked state ends up
            // unchanged.
            DialogManager.OpenZoomDialogAllow = AllowEnum.ALLOW;
            base.OnChecked(parameter);
        }

        public override void OnUnchecked(IsCheckedEnum parameter)
        {
            // Unchecking withdraws the permission before the base handler runs, mirroring
            // OnChecked.
            DialogManager.OpenZoomDialogAllow = AllowEnum.DISALLOW;
            base.OnUnchecked(parameter);
        }

        #endregion Override
    }
}
