/*
 * Ties a checkbox to a ticket feature: checking puts the model's On option into the feature node's
 * selection, and unchecking puts its Off option there. Layout sizes are read once in the
 * constructor from the shared checkbox entry. SetModel loads a model into the view. OnChecked,
 * OnUnchecked and Defaults all go through ChangedModel, which changes the model only when the
 * state really differs. It then hands the model to the subclass via UpdateUserControlModels and
 * raises the display update event.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// ViewModel
    /// チケット項目のオン・オフに対応するチェックボックスのViewModelのベース.
    /// </summary>
    internal class ShCheckBoxViewModelBase<T> : ControlsViewModelBase<T> where T : ViewModelBase<T>, new()
    {
        #region Private Property(Backing Fields etc.)

        protected ShCheckBox _ShCheckBox;
        protected bool _CheckBox_IsChecked;
        protected ShCheckBoxModel _ShCheckBoxModel;

        #endregion Private Property(Backing Fields etc.)

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ShCheckBoxViewModelBase()
        {
            // Read in the constructor rather than in Init, so `_ConfigurationLayout` must already
            // be available when the instance is created.
            _ShCheckBox = _ConfigurationLayout.ShCheckBox;
            _Margin = _ShCheckBox.Margin.Int();
            _DisplayNameHeight = _ShCheckBox.DisplayNameHeight.Int();
        }

        #endregion Constructor

        #region Override

        /// <summary>
        /// Widthの設定.
        /// </summary>
        public override int Width
        {
            get
            {
                return _ShCheckBox.Width.Int();
            }
        }

        /// <summary>
        /// Heightの設定.
        /// </summary>
        public override int Height
        {
            get
            {
                return _ShCheckBox.Height.Int();
            }
        }

        /// <summary>
        /// チェックボックスがチェックされているかどうか.
        /// </summary>
        public bool CheckBox_IsChecked
        {
            get
            {
                return _CheckBox_IsChecked;
            }

            set
            {
                // The setter updates only the backing field: it raises no notification and leaves
                // the model and ticket node untouched.
                _CheckBox_IsChecked = value;
            }
        }

        /// <summary>
        /// shCheckBoxModel.
        /// </summary>
        public virtual ShCheckBoxModel ShCheckBoxModel
        {
            get
            {
                return _ShCheckBoxModel;
            }
        }

        #endregion Override

        #region Public Method

        /// <summary>
        /// model設定.
        /// </summary>
        /// <param name="model">設定するmodel</param>
        public void SetModel(ShCheckBoxModel model)
        {
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);

            bool result = false;
            // Stored even when rejected, so later ChangedModel calls act on this model regardless
            // of whether the view was refreshed.
            _ShCheckBoxModel = model;

            if (!SetModel<ShCheckBoxModel>(model))
            {
                LogManager.Log(LogMessage.MSG175, 1);
            }
            else
            {
                // ToIsChecked converts the model's enum state into the bool the view binds to.
                _CheckBox_IsChecked = model.CheckBox_IsChecked.ToIsChecked();
                SetPropertyChanged();
                result = true;
            }

            LogManager.Log_END(LogMessage.MSG174, result.ToString());
        }

        #endregion Public Method

        #region Override

        protected override void SetPropertyChanged()
        {
            base.SetPropertyChanged();
            // Adds the checked state to the base notifications, so SetModel also refreshes the
            // checkbox.
            SendPropertyChanged(ViewModelPropertyName.CHECKBOX_IS_CHECKED);
        }

        /// <summary>
        /// デフォルト値の取得.
        /// </summary>
        /// <param name="callerEnum">Detailダイアログの呼び元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // `_ShCheckBoxModel` is dereferenced directly, so SetModel must have run first. If the
            // model already holds its default value, nothing changes.
            ChangedModel(_ShCheckBoxModel.DefaultValue);
        }

        #endregion Override

        #region Private Method

        /// <summary>
        /// Model変数値の設定.
        /// </summary>
        /// <param name="parameter">IsCheckedEnum.CHECKED or IsCheckedEnum.NONE</param>
        private void ChangedModel(IsCheckedEnum parameter)
        {
            LogManager.Log_START(LogMessage.MSG047, VIEW_MODEL_NAME);

            bool result = false;
            // Both failure paths log the same message and skip the store-back and display update.
            if (!CheckCreateStatus(_ShCheckBoxModel))
            {
                LogManager.Log(LogMessage.MSG175, 1);
            }
            else if (!UpdateSelected(parameter))
            {
                LogManager.Log(LogMessage.MSG175, 1);
            }
            else
            {
                LogManager.Log_TARGET(parameter.ToString(), LogEnum.TARGET);
                // The model is stored back before the display update is raised, so handlers of
                // that event see the updated model.
                UpdateUserControlModels();
                CallDisplayUpdateEvent();
                result = true;
            }

            LogManager.Log_END(LogMessage.MSG047, result.ToString());
        }

        /// <summary>
        /// Model選択項目の変更を行う.
        /// </summary>
        /// <param name="parameter">IsCheckedEnum.CHECKEDかIsCheckedEnum.NONE</param>
        /// <returns>bool true:選択項目の変更を行った.false:選択項目の変更を行っていない</returns>
        private bool UpdateSelected(IsCheckedEnum parameter)
        {
            bool ret = false;

            // Example: with the model already CHECKED, OnChecked(CHECKED) changes nothing and
            // returns false, so ChangedModel logs a failure and raises no display update.
            if (_ShCheckBoxModel.CheckBox_IsChecked != parameter)
            {
                _ShCheckBoxModel.CheckBox_IsChecked = parameter;

                if (parameter.Equals(IsCheckedEnum.CHECKED))
                {
                    _ShCheckBoxModel.TicketsFeatureNode.SelectedOption = _ShCheckBoxModel.OnOption.Clone();
                }
                else
                {
                    _ShCheckBoxModel.TicketsFeatureNode.SelectedOption = _ShCheckBoxModel.OffOption.Clone();
                }

                ret = true;
            }

            return ret;
        }

        #endregion Private Method

        #region Public Method

        /// <summary>
        /// チェックボタンがチェックされた時.
        /// </summary>
        /// <param name="parameter">IsCheckedEnum.CHECKED</param>
        public void OnChecked(IsCheckedEnum parameter)
        {
            LogManager.Log(LogMessage.MSG168, VIEW_MODEL_NAME);
            // OnChecked and OnUnchecked pass the parameter through unchanged, so the enum value,
            // not which handler ran, decides the new state.
            ChangedModel(parameter);
        }

        /// <summary>
        /// チェックを外した時.
        /// </summary>
        /// <param name="parameter">IsCheckedEnum.NONE</param>
        public void OnUnchecked(IsCheckedEnum parameter)
        {
            LogManager.Log(LogMessage.MSG169, VIEW_MODEL_NAME);
            ChangedModel(parameter);
        }
        #endregion Public Method
    }
}
