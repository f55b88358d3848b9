/*
 * Drives a login-name text box that shows the name masked with PASSWORD_CHAR while the model keeps
 * the real text. BeforeChangeTab masks the display and sets the status to CONVERTED_ASTERRISK. In
 * that state OnTextChanged rebuilds the real value from the masked display and the model text, or
 * takes delete, paste or IME input, then drops to EDITING, where text passes straight to the base.
 * _IsBeforeChangeTab lets the change event caused by masking pass once without being read as
 * input. OnPreviewKeyDown must run before OnTextChanged for IME input to be picked up. The model
 * is shared through UserControlModels.Instance.LoginName.
 */
using System.Windows.Input;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class LoginNameViewModel : ShTextBoxViewModelBase<LoginNameViewModel>
    {
        #region 変数

        /// <summary>
        /// Mask string used by every masking, mask check and unmasking call below; a fully masked
        /// display collapses to exactly this one value.
        /// </summary>
        private readonly string PASSWORD_CHAR = StringExt.PASSWORD_CHAR_ASTERISK;

        //ビューが生成し直された場合の初回ChangeTabをスルーする為に宣言
        //初期生成時のみtrue
        private bool _IsFirstBeforeChangeTab = true;

        //変更前のタブから抜けようとした時にアスタリスク化されているかを判定するために使用（フラグ）
        private bool _IsBeforeChangeTab;

        /// <summary>
        /// Set by OnPreviewKeyDown on Key.ImeProcessed and cleared at the end of every
        /// OnTextChanged, so it only marks the one text change that follows an IME key.
        /// </summary>
        private bool _IsImeProcessed;

        #endregion

        #region プロパティ

        /// <summary>
        /// Returns DISALLOW, the same value PasswordViewModel gives for this property.
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum => AllowEnum.DISALLOW;

        #endregion

        #region override メソッド

        protected override string EditedText(string text)
        {
            // While masked, the text is put into PASSWORD_CHAR form before the base edit runs; in
            // any other status it reaches the base unchanged.
            switch (_EditStatusEnum)
            {
                case EditStatusEnum.CONVERTED_ASTERRISK:
                    text = text.ConvertAsterisk(PASSWORD_CHAR);
                    break;
                default:
                    break;
            }
            return base.EditedText(text);
        }

        #endregion

        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.LoginName);
        }

        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.LoginName = _ShTextBoxModel;
        }

        //タブ変更（変更前のタブから抜けようとした時）
        public override void BeforeChangeTab()
        {
            var shPasswordBoxModel = _ShTextBoxModel;

            // Nothing is masked unless CheckCreateStatus accepts the model and the box holds
            // visible text; an empty or whitespace box is left alone, though the first-call flag
            // is still cleared below.
            if (CheckCreateStatus(shPasswordBoxModel) && !string.IsNullOrWhiteSpace(_Text))
            {
                //ビューが生成された時にコントロール値とモデル値が異なる場合にイベントが発生する為、
                //ビューが生成し直された場合の初回ChangeTabを通さないように
                if (_IsFirstBeforeChangeTab)
                {
                    // First call after the view is built: mask the current text in place unless it
                    // already is, then set the status and the echo flag so the change event this
                    // raises is swallowed.
                    if (!_Text.IsAsterisked(PASSWORD_CHAR))
                    {
                        _Text = _Text.ConvertAsterisk(PASSWORD_CHAR);
                    }

                    _EditStatusEnum = EditStatusEnum.CONVERTED_ASTERRISK;
                    _IsBeforeChangeTab = true;
                    SetPropertyChanged();
                }
                else
                {
                    //変更前のタブから抜けようとした時にtextがemptyの場合モデルからmodelのアスタリスク化された文字列を取ってきて
                    //ビューモデルのプロパティに格納し使用する
                    if (Text.Length != shPasswordBoxModel.Text.Length)
                    {
                        // The display length no longer matches the real value, e.g. a 3-character
                        // display against model "abcd", so the display is rebuilt by masking the
                        // model text.
                        _Text = shPasswordBoxModel.Text.ConvertAsterisk(PASSWORD_CHAR);
                        _EditStatusEnum = EditStatusEnum.CONVERTED_ASTERRISK;
                        _IsBeforeChangeTab = true;
                        SetPropertyChanged();
                    }
                    else if (_Text.IsAsterisked(PASSWORD_CHAR))
                    {
                        // Already masked and the right length: only the status changes, with no
                        // property notification, so no echo is expected and _IsBeforeChangeTab
                        // stays as it is.
                        _EditStatusEnum = EditStatusEnum.CONVERTED_ASTERRISK;
                    }
                    else
                    {
                        // Same length but not masked, so plain text was showing: re-mask from the
                        // model text, not from the display.
                        _Text = shPasswordBoxModel.Text.ConvertAsterisk(PASSWORD_CHAR);
                        _EditStatusEnum = EditStatusEnum.CONVERTED_ASTERRISK;
                        _IsBeforeChangeTab = true;
                        SetPropertyChanged();
                    }
                }
            }
            // Cleared unconditionally, so the first-call path runs at most once per instance, even
            // when the guard above skipped it.
            _IsFirstBeforeChangeTab = false;
        }

        //フォーカス
        public override void OnGotFocus(string str)
        {
        }

        //入力
        public override void OnTextChanged(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // A cleared box bypasses every masking rule, is taken as an empty value and ends
                // the masked state.
                this.OnTextChangedEnd(str);
            }
            else
            {
                switch (_EditStatusEnum)
                {
                    case EditStatusEnum.CONVERTED_ASTERRISK:
                        //OnLostFocusからOnTextChangedでの二度手間を防ぐ処理
                        if (_IsBeforeChangeTab)
                        {
                            // This change is the echo of the masking done in BeforeChangeTab;
                            // consume the flag and ignore it, without calling the base.
                            _IsBeforeChangeTab = false;
                        }
                        else
                        {
                            //login_nameコントロール情報格納
                            if (_IsDeleteKey)
                            {
                                // The delete key while masked wipes the whole value, not one
                                // character.
                                this.OnTextChangedEnd(string.Empty);
                            }
                            else if (_IsPaste)
                            {
                                // Paste replaces the value with the clipboard text instead of
                                // reading the masked display.
                                this.OnTextChangedEnd(_ClipboardString);
                            }
                            else if (_IsImeProcessed)
                            {
                                this.OnTextChangedEnd(_ImeCompositionText);
                            }
                            else
                            {
                                var beforeStr = _ShTextBoxModel.Text;

                                // The length difference between the new display and the real value
                                // picks the rule: with model "abc" and display "***d" the
                                // difference is 1.
                                var integer = str.Length - beforeStr.Length;

                                switch (integer)
                                {
                                    case 0:
                                        // Same length: a fully masked display collapses to one
                                        // PASSWORD_CHAR; otherwise RemoveAsterisk gets the last
                                        // index, 2 for a 3-character display.
                                        if (str.IsAsterisked(PASSWORD_CHAR))
                                        {
                                            str = PASSWORD_CHAR;
                                        }
                                        else
                                        {
                                            str = str.RemoveAsterisk(PASSWORD_CHAR, str.Length - 1);
                                        }


                                        break;
                                    case 1:
                                        // One character longer: RemoveAsterisk gets the old length
                                        // as the index, 3 in the "abc" and "***d" example, where a
                                        // character typed at the end sits.
                                        str = str.RemoveAsterisk(PASSWORD_CHAR, beforeStr.Length);
                                        break;
                                    default:
                                        // Shorter, or two or more longer: a fully masked display
                                        // again collapses to one PASSWORD_CHAR; otherwise
                                        // RemoveAsterisk runs with no index.
                                        if (str.IsAsterisked(PASSWORD_CHAR))
                                        {
                                            str = PASSWORD_CHAR;
                                        }
                                        else
                                        {
                                            str = str.RemoveAsterisk(PASSWORD_CHAR);
                                        }
                                        break;
                                }


                                this.OnTextChangedEnd(str);
                            }
                        }
                        break;
                    default:
                        // In EDITING the text goes straight to the base with _IsEdited reset to
                        // false.
                        _IsEdited = false;
                        base.OnTextChanged(str);
                        break;
                }
            }
            // The per-change input flags are cleared after every call, whichever branch ran;
            // _IsPaste is not touched here.
            _IsDeleteKey = false;
            _IsImeProcessed = false;
        }

        private void OnTextChangedEnd(string str)
        {
            // Leaving CONVERTED_ASTERRISK means later changes take the plain default branch until
            // BeforeChangeTab masks again.
            _EditStatusEnum = EditStatusEnum.EDITING;
            _IsEdited = true;
            base.OnTextChanged(str);
        }

        //IMEキー入力
        public override void OnPreviewKeyDown(KeyEventArgs keyEventArgs)
        {
            if (keyEventArgs.Key == Key.ImeProcessed)
            {
                // Recorded before the base handles the key, so the text change it produces is read
                // as IME composition text.
                _IsImeProcessed = true;
            }

            base.OnPreviewKeyDown(keyEventArgs);
        }

        //フォーカス外れ
        public override void OnLostFocus()
        {
            // Base lost-focus handling runs only when the box is not masked; a masked box loses
            // focus with no action here.
            switch (_EditStatusEnum)
            {
                case EditStatusEnum.CONVERTED_ASTERRISK:
                    break;
                default:
                    base.OnLostFocus();
                    break;
            }
        }
        #endregion
    }
}
