/*
 * A text box paired with a checkbox, where the checkbox state is mirrored into a ShCheckBoxModel
 * and decides whether the text box is enabled. SetModel takes both models, stores both before
 * validation, and copies the text-box fields and the check state only when they are accepted.
 * Checkbox events, text edits and the Default button all go through ChangedModel. ChangedModel
 * checks both models, writes text and check state through UpdateSelected, and then refreshes
 * linked controls and the display. Unchecking clears the text. Also, UpdateSelected reports no
 * change when neither value differs, which stops the update chain.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    internal class ShTextBoxWithCheckBoxViewModelBase<T> : ShTextBoxViewModelBase<T> where T : ControlsViewModelBase<T>, new()
    {
        protected ShTextBoxWithCheckBox _ShTextBoxWithCheckBox;
        protected bool _CheckBox_IsChecked;
        /// <summary>
        /// Set only by SetModel, from the same check state as the checkbox, so the text box is
        /// enabled exactly when the box was checked at load.
        /// </summary>
        protected bool _TextBox_IsEnabled;
        protected ShCheckBoxModel _ShCheckBoxModel;

        public ShTextBoxWithCheckBoxViewModelBase() : base()
        {
            _ShTextBoxWithCheckBox = _ConfigurationLayout.ShTextBoxWithCheckBox;
            _Margin = _ShTextBoxWithCheckBox.Margin.Int();
            // These values overwrite the margin and display-name height that the base constructor
            // took from the plain ShTextBox section.
            _DisplayNameHeight = _ShTextBoxWithCheckBox.DisplayNameHeight.Int();
        }
        public override int Width
        {
            get { return _ShTextBoxWithCheckBox.Width.Int(); }
        }
        public override int Height
        {
            get { return _ShTextBoxWithCheckBox.Height.Int(); }
        }
        /// <summary>
        /// チェックボックスがチェックされているか
        /// </summary>
        public bool CheckBox_IsChecked
        {
            get { return _CheckBox_IsChecked; }
            set { _CheckBox_IsChecked = value; }
        }
        public bool TextBox_IsEnabled
        {
            get { return _TextBox_IsEnabled; }
        }
        public virtual ShCheckBoxModel ShCheckBoxModel
        {
            get { return _ShCheckBoxModel; }
        }

        public virtual void SetModel(ShTextBoxModel shTextBoxModel, ShCheckBoxModel shCheckBoxModel)
        {
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);
            bool isSuccess = false;

            _ShTextBoxModel = shTextBoxModel;
            _ShCheckBoxModel = shCheckBoxModel;
            // The checkbox model is passed first, then the text-box model; when either is
            // rejected, no field is copied.
            if (SetModel<ShCheckBoxModel, ShTextBoxModel>(shCheckBoxModel, shTextBoxModel))
            {
                _CheckBox_IsChecked = shCheckBoxModel.CheckBox_IsChecked.ToIsChecked();
                _Text = EditedText(shTextBoxModel.Text);
                _MaxLength = shTextBoxModel.MaxLength;
                _MinLength = shTextBoxModel.MinLength;
                _DataType = shTextBoxModel.DataType;
                _Mandatory = shTextBoxModel.Mandatory;
                _EnableInputKeys = shTextBoxModel.EnableInputKeys;
                _DisableHotKeys = shTextBoxModel.DisableHotKeys;
                // Derived from the checkbox state rather than from any text-box setting.
                _TextBox_IsEnabled = shCheckBoxModel.CheckBox_IsChecked.ToIsChecked();
                SetPropertyChanged();

                isSuccess = true;
            }
            else
            {
                LogManager.Log(LogMessage.MSG175, LogEnum.INFO);
            }

            LogManager.Log_END(LogMessage.MSG174, isSuccess.ToString());
        }

        protected override void SetPropertyChanged()
        {
            base.SetPropertyChanged();
            // The base adds Text, so one call here refreshes the text, the check state and the
            // enabled state.
            SendPropertyChanged(ViewModelPropertyName.CHECKBOX_IS_CHECKED, ViewModelPropertyName.TEXTBOX_IS_ENABLED);
        }

        /// <summary>
        /// Defaultボタンを押したときに起こるイベント
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets both the text and the check state to their model defaults in a single
            // ChangedModel pass.
            ChangedModel(_ShTextBoxModel.DefaultValue, _ShCheckBoxModel.DefaultValue);
        }

        /// <summary>
        /// モデルが変更された時のイベント
        /// </summary>
        protected void ChangedModel(string text, IsCheckedEnum isCheckedEnum)
        {
            LogManager.Log_START(LogMessage.MSG047, VIEW_MODEL_NAME);
            bool isSuccess = false;

            // Both models must be in a valid created state; the checkbox model is checked first,
            // and any failure logs and leaves both models untouched.
            if (!CheckCreateStatus<ShCheckBoxModel>(_ShCheckBoxModel))
            {
                LogManager.Log(LogMessage.MSG175, LogEnum.INFO);
            }
            else if (!CheckCreateStatus<ShTextBoxModel>(_ShTextBoxModel))
            {
                LogManager.Log(LogMessage.MSG175, LogEnum.INFO);
            }
            else if (!UpdateSelected(text, isCheckedEnum))
            {
                LogManager.Log(LogMessage.MSG175, LogEnum.INFO);
            }
            else
            {
                // 連携するモデルを変更
                UpdateUserControlModels();
                CallDisplayUpdateEvent(CallerEnum.NONE);
                isSuccess = true;
            }
            LogManager.Log_END(LogMessage.MSG047, isSuccess.ToString());
        }

        /// <summary>
        /// 選択するオプションを設定する
        /// </summary>
        private bool UpdateSelected(string text, IsCheckedEnum isCheckedEnum)
        {
            bool isSuccess = false;

            // CheckBoxかTextView、いずれかの値が変更された場合
            if (_ShCheckBoxModel.CheckBox_IsChecked != isCheckedEnum ||
                _ShTextBoxModel.Text != text)
            {
                // 入力文字列
                _ShTextBoxModel.Text = text;
                // チェック状態
                _ShCheckBoxModel.CheckBox_IsChecked = isCheckedEnum;

                // Any value other than CHECKED selects the off option.
                if (isCheckedEnum.Equals(IsCheckedEnum.CHECKED))
                {
                    // The ticket's selected option gets a clone of the on or off option rather
                    // than the stored option object itself.
                    _ShCheckBoxModel.TicketsFeatureNode.SelectedOption = _ShCheckBoxModel.OnOption.Clone();
                }
                else
                {
                    _ShCheckBoxModel.TicketsFeatureNode.SelectedOption = _ShCheckBoxModel.OffOption.Clone();
                }

                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// CheckBoxがチェックされた時のイベント
        /// </summary>
        public virtual void OnChecked(IsCheckedEnum parameter)
        {
            LogManager.Log(LogMessage.MSG168, VIEW_MODEL_NAME);
            // Keeps the current text, as held in _Text, and only changes the check state.
            ChangedModel(_Text, parameter);
        }

        /// <summary>
        /// CheckBoxのチェックが外れた時のイベント
        /// </summary>
        public void OnUnchecked(IsCheckedEnum parameter)
        {
            LogManager.Log(LogMessage.MSG169, VIEW_MODEL_NAME);
            // 入力値を空で指定する
            ChangedModel(string.Empty, parameter);
        }

        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        public override void OnTextChanged(string str)
        {
            LogManager.Log(LogMessage.MSG173, VIEW_MODEL_NAME);
            // チェック状態を取得
            ChangedModel(str, IsCheckedEnumExt.ToIsCheckedEnum(_CheckBox_IsChecked));
        }
    }
}
