/*
 * A view model for a single-line text box that mirrors a ShTextBoxModel and filters keyboard
 * input. SetModel copies the model's text, length limits, data type, mandatory flag and key lists,
 * passing the text through the overridable EditedText hook. User edits and the Default button both
 * go through ChangedModel. ChangedModel writes the new text into the model, then pushes the change
 * to linked controls and the display. Focus events toggle EditStatusEnum between EDITING and
 * WAITING. OnPreviewKeyDown blocks keys by checking the disabled hot-key list and the allowed
 * input-key list before the base handler runs.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.PrinterExtension.Extention;
using System.Windows.Input;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    internal class ShTextBoxViewModelBase<T> : ControlsViewModelBase<T> where T : ViewModelBase<T>, new()
    {
        /// <summary>
        /// Keys the user may type; filled from the model by SetModel and consulted in
        /// OnPreviewKeyDown.
        /// </summary>
        protected InputKeysEnum[] _EnableInputKeys;     /* 入力許可キー */
        /// <summary>
        /// Key combinations that are swallowed even though they are hot keys; filled by SetModel.
        /// </summary>
        protected HotKeyEnum[] _DisableHotKeys;     /* 入力禁止ホットキー */

        /// <summary>
        /// The ShTextBox layout section, cached so that Width, Height, Margin and DisplayNameHeight
        /// all read from the same configuration object.
        /// </summary>
        protected ShTextBox _ShTextBox;
        protected string _Text;
        protected string _DataType;
        protected string _Mandatory;
        protected int _MaxLength;
        protected int _MinLength;
        protected ShTextBoxModel _ShTextBoxModel;
        /// <summary>
        /// Set to EDITING by OnGotFocus and to WAITING by OnLostFocus; it keeps its default value
        /// until the first focus event.
        /// </summary>
        protected EditStatusEnum _EditStatusEnum;
        protected string _ClipboardString;
        protected bool _IsPaste;
        protected bool _IsEdited;
        protected bool _IsDeleteKey;
        protected string _SelectedText;
        protected string _ImeCompositionText;

        public ShTextBoxViewModelBase() : base()
        {
            _ShTextBox = _ConfigurationLayout.ShTextBox;
            _Margin = _ShTextBox.Margin.Int();
            _DisplayNameHeight = _ShTextBox.DisplayNameHeight.Int();
        }

        public InputKeysEnum[] EnableInputKeys
        {
            get { return _EnableInputKeys; }
        }

        public HotKeyEnum[] DisableHotKeys
        {
            get { return _DisableHotKeys; }
        }

        /// <summary>
        /// 画面幅
        /// </summary>
        public override int Width
        {
            get { return _ShTextBox.Width.Int(); }
        }
        /// <summary>
        /// 画面高さ
        /// </summary>
        public override int Height
        {
            get { return _ShTextBox.Height.Int(); }
        }
        /// <summary>
        /// The setter only stores the value and raises no notification; ChangedModel does not
        /// refresh this field either.
        /// </summary>
        public virtual string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        public string DataType
        {
            get { return _DataType; }
        }
        public string Mandatory
        {
            get { return _Mandatory; }
        }
        public int MaxLength
        {
            get { return _MaxLength; }
        }
        public int MinLength
        {
            get { return _MinLength; }
        }
        /// <summary>
        /// Virtual, and ChangedModel writes through this property rather than the field, so an
        /// override changes which model receives edited text.
        /// </summary>
        public virtual ShTextBoxModel ShTextBoxModel
        {
            get { return _ShTextBoxModel; }
        }
        public EditStatusEnum EditStatusEnum
        {
            get { return _EditStatusEnum; }
        }

        public string ClipboardString
        {
            get { return _ClipboardString; }
            set
            {
                _ClipboardString = value;
            }
        }

        public bool IsPaste
        {
            get
            {
                return _IsPaste;
            }
            set
            {
                _IsPaste = value;
            }
        }

        public bool IsEdited
        {
            get
            {
                return _IsEdited;
            }
        }

        public bool IsDeleteKey
        {
            set
            {
                _IsDeleteKey = value;
            }
        }

        public string SelectedText
        {
            get
            {
                return _SelectedText;
            }
            set
            {
                _SelectedText = value;
            }
        }

        public string ImeCompositionText
        {

            get
            {
                return _ImeCompositionText;
            }

            set
            {
                _ImeCompositionText = value;
            }
        }

        /// <summary>
        /// モデルを書き換える
        /// </summary>
        public virtual void SetModel(ShTextBoxModel model)
        {
            // Logging brackets the call, and the END entry records whether the model was accepted
            // as "True" or "False".
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);
            bool isSuccess = false;

            // Stored before validation, so Defaults and ChangedModel use this model even when
            // SetModel<> rejected it.
            _ShTextBoxModel = model;
            if (SetModel<ShTextBoxModel>(model))
            {
                // EditedText returns its input unchanged here; subclasses can override it to
                // transform the text before display without changing the model's own Text.
                _Text = EditedText(model.Text);
                _MaxLength = model.MaxLength;
                _MinLength = model.MinLength;
                _DataType = model.DataType;
                _Mandatory = model.Mandatory;
                _EnableInputKeys = model.EnableInputKeys;
                _DisableHotKeys = model.DisableHotKeys;
                // Raises notifications only after every field is copied, so the view reads a
                // consistent set of values.
                SetPropertyChanged();
                isSuccess = true;
            }
            else
            {
                LogManager.Log(LogMessage.MSG175, LogEnum.INFO);
            }

            LogManager.Log_END(LogMessage.MSG174, isSuccess.ToString());
        }

        /// <summary>
        /// Identity by default; it is called only from SetModel, not when the user edits the text.
        /// </summary>
        protected virtual string EditedText(string text)
        {
            return text;
        }

        protected override void SetPropertyChanged()
        {
            base.SetPropertyChanged();
            SendPropertyChanged(ViewModelPropertyName.TEXT);
        }

        /// <summary>
        /// Defaultボタンを押したときに起こるイベント
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Requires SetModel to have run, because it dereferences _ShTextBoxModel before
            // ChangedModel checks its create status.
            ChangedModel(_ShTextBoxModel.DefaultValue);
        }

        /// <summary>
        /// モデルが変更された時のイベント
        /// </summary>
        private void ChangedModel(string text)
        {
            LogManager.Log_START(LogMessage.MSG047, VIEW_MODEL_NAME);
            bool isSuccess = false;

            // If the model is not in a valid created state, nothing is written and the END log
            // records "False".
            if (!CheckCreateStatus<ShTextBoxModel>(_ShTextBoxModel))
            {
                LogManager.Log(LogMessage.MSG175, LogEnum.INFO);
            }
            else
            {
                // ここでモデルを変更
                ShTextBoxModel.Text = text;
                // The model is updated first, then the linked controls, then the display is told
                // to refresh, with CallerEnum.NONE as the caller.
                UpdateUserControlModels();
                CallDisplayUpdateEvent(CallerEnum.NONE);
                isSuccess = true;
            }
            LogManager.Log_END(LogMessage.MSG047, isSuccess.ToString());
        }

        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        public virtual void OnTextChanged(string str)
        {
            LogManager.Log(LogMessage.MSG173, VIEW_MODEL_NAME);

            // Forwards the raw string straight to the model; EditedText is not applied on this
            // path.
            ChangedModel(str);
        }
        /// <summary>
        /// フォーカスが当たった時に呼ばれるイベント
        /// </summary>
        public virtual void OnGotFocus(string str)
        {
            _EditStatusEnum = EditStatusEnum.EDITING;
        }
        /// <summary>
        /// フォーカスを失った時に呼ばれるイベント
        /// </summary>
        public override void OnLostFocus()
        {
            // The base runs first, so any base logic on focus loss still sees EDITING.
            base.OnLostFocus();
            _EditStatusEnum = EditStatusEnum.WAITING;
        }

        /// <summary>
        /// キーボードダウン時
        /// </summary>
        public override void OnPreviewKeyDown(KeyEventArgs keyEventArgs)
        {
            Key key = keyEventArgs.Key;
            // Only the modifier key matters here; when Alt is held, no filtering happens and the
            // event goes straight to the base.
            Key subKey = KeyExt.CheckSubKeyDown();

            if (subKey != Key.LeftAlt 
                && subKey != Key.RightAlt)
            {
                // A disabled hot key is swallowed first, even if the key is also in the allowed
                // input list.
                if (KeyExt.CheckHotkey(key, subKey, _DisableHotKeys))
                {
                    keyEventArgs.Handled = true;
                }
                else if (!KeyExt.IsHotkey(key, subKey) && !KeyExt.CheckInputKey(key, subKey, _EnableInputKeys))
                {
                    keyEventArgs.Handled = true;
                }
            }
            // Always runs, even when Handled was set above, so the base sees every key.
            base.OnPreviewKeyDown(keyEventArgs);
        }
    }
}
