/*
 * Extends the WPF TextBox so that it tracks paste, cut, delete and IME input and passes that state
 * to a view model it reaches through a dynamic DataContext. OnPreviewKeyDown resets the per-key
 * flags and then sets them again for Ctrl+V, Ctrl+X, Back/Delete and IME keys. OnTextChanged then
 * uses ViewName to pick a handler, and that handler decides whether the TextChanged event is
 * raised. The control's own Paste command binding validates clipboard text against InputMode and
 * trims it to MaxLength before inserting it. The text composition handlers keep _ImeFlag set while
 * an IME composition is open. The DataContext must expose the members used here, or dynamic
 * binding throws RuntimeBinderException at run time.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.PrinterExtension.Extention;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using InputMode = CalraTec.V4Driver.Common.Constants.InputMode;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls.Ext
{
    /// <summary>
    /// 独自仕様に変更されたTextBoxを表します。
    /// </summary>
    internal class ShTextBox : TextBox
    {
        /// <summary>
        /// 入力モード用の依存関係プロパティを識別します。
        /// </summary>
        public static readonly DependencyProperty _InputMode
            = DependencyProperty.RegisterAttached
            (
                "InputMode",
                typeof(InputMode),
                typeof(ShTextBox),
                new PropertyMetadata(InputMode.INIT)
            );
        /// <summary>
        /// 入力モードを取得・設定します。
        /// </summary>
        public InputMode InputMode
        {
            // Read by OnExecutePasted to validate clipboard text; the registered default is
            // InputMode.INIT.
            get { return (InputMode)GetValue(_InputMode); }
            set { SetValue(_InputMode, value); }
        }

        /// <summary>
        /// 呼出し元（Viewの名前）用の依存関係プロパティを識別します。
        /// </summary>
        public static readonly DependencyProperty _ViewName
            = DependencyProperty.RegisterAttached
            (
                "ViewName",
                typeof(CallerEnum),
                typeof(ShTextBox),
                new PropertyMetadata(CallerEnum.NONE)
            );
        /// <summary>
        /// 呼出し元（Viewの名前を取得・設定します。
        /// </summary>
        public CallerEnum ViewName
        {
            // Chooses the branch in OnTextChanged and in the Back/Delete handling of
            // OnPreviewKeyDown. The default, CallerEnum.NONE, takes the default branch in both
            // places.
            get { return (CallerEnum)GetValue(_ViewName); }
            set { SetValue(_ViewName, value); }
        }

        /// <summary>
        /// 直近のテキスト
        /// </summary>
        private string _LatestText = string.Empty;
        /// <summary>
        /// 貼り付け状態
        /// </summary>
        private bool _IsPaste;
        /// <summary>
        /// 切り取り状態
        /// </summary>
        private bool _IsCut;
        /// <summary>
        /// 変換処理終了状態
        /// </summary>
        private bool _IsImeProcessed;
        /// <summary>
        /// IME入力中状態
        /// </summary>
        private bool _ImeFlag;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShTextBox()
        {
            this.ContextMenu = null;
            this.SelectionChanged += OnSelectionChanged;
            this.Loaded += OnLoaded;

            // This instance binding receives the Paste command, so Ctrl+V runs OnExecutePasted
            // instead of the TextBox's own paste, and OnCanExecutePasted decides whether the
            // command is enabled.
            CommandBinding _CommandBindingPasted =
            new CommandBinding(ApplicationCommands.Paste, OnExecutePasted,
                                                          OnCanExecutePasted);
            this.CommandBindings.Add(_CommandBindingPasted);

            // These three handlers maintain _ImeFlag, so OnTextChanged skips base.OnTextChanged
            // while an IME composition is open.
            TextCompositionManager.AddPreviewTextInputStartHandler(this,
                                                    OnPreviewTextInputStart);
            TextCompositionManager.AddPreviewTextInputHandler(this,
                                                    OnPreviewTextInput);
            TextCompositionManager.AddPreviewTextInputUpdateHandler(this,
                                                    OnPreviewTextInputUpdate);
        }

        #region テキスト変更処理
        /// <summary>
		/// 項目に対する入力⽂字列が取得されたときに発⽣します。
		/// </summary>
		/// <param name="e">TextChangedイベントに対する情報を格納しているクラス</param>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            bool _Result = false;
            var vm = DataContext;

            // Each branch returns whether TextChanged should be raised. Only the LOGIN_NAME branch
            // can return false, after a cut on a box that is not yet edited.
            switch (ViewName)
            {
                case CallerEnum.LOGIN_NAME: //ログインオプション画面のEdit
                    _Result = CaseLoginName();
                    break;
                default:
                    _Result = CaseDefault();
                    break;
            }

            //テキストボックスの入力値が変更されたとき（Textプロパティが変更されたとき）、
            //それぞれの業務処理を行い、trueの場合、TextChangedイベントを実行する。
            if (_Result && !_ImeFlag)
            {
                _LatestText = Text;
                // When this is skipped, handlers subscribed to TextChanged are not notified, even
                // though the Text property already holds the new value.
                base.OnTextChanged(e);     
            }
        }

        /// <summary>
        /// 本メソッドはログインオプション画面のUserNameテキストボックスに適用される。
        /// </summary>
        /// <returns>イベントを実行する必要があればtrue(それ以外はFalse)</returns>
        private bool CaseLoginName()
        {
            bool _Result = true;   //正常系はTextChangeイベント
            // The view model is resolved at run time. A null DataContext, or one without IsEdited,
            // IsPaste or ClipboardString, throws RuntimeBinderException here.
            dynamic vm = DataContext;

            //カーソルを末尾に移動
            if (vm.IsEdited)
            {//編集済みの場合
                // Once the view model reports IsEdited, every text change moves the caret to the
                // end, wherever the edit was made.
                CaretIndex = Text.Length;
            }
            else
            {//編集が初回の場苦、ペーストデータを初期化する
                // Unless the change came from a paste, the clipboard text stored in the view model
                // is cleared.
                if (!_IsPaste)
                {
                    vm.IsPaste = false;
                    vm.ClipboardString = string.Empty;
                }

                if (_IsCut)
                {   //切り取りの場合
                    // A cut on a login name that is not yet edited suppresses the TextChanged
                    // event. _IsCut is reset on the next key press.
                    _Result = false;
                }
            }
            return _Result;
        }

        /// <summary>
        /// デフォルトの本メソッドは全Viewの全TextBoxに適用される。
        /// </summary>
        /// <returns>イベントを実行する必要があればtrue(それ以外はFalse)</returns>
        private bool CaseDefault()
        {
            // Same as CaseLoginName except that a cut never suppresses the event, so this always
            // returns true.
            bool _Result = true;   //正常系はTextChangeイベント
            dynamic vm = DataContext;

            //カーソルを末尾に移動
            if (vm.IsEdited)
            {//編集済みの場合
                CaretIndex = Text.Length;
            }
            else if (!_IsPaste)
            {//編集が初回の場合、ペーストデータを初期化する
                vm.IsPaste = false;
                vm.ClipboardString = string.Empty;
            }

            return _Result;
        }
        #endregion

        #region PreviewKeyDownイベント
        /// <summary>
		/// Keyboardのキー押⽬が押されると発⽣します
		/// </summary>
		/// <param name="e">KeyDownイベントに対する情報を格納しているクラス</param>
        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            // The flags are reset on every key press, so each one describes only the most recent
            // key.
            _IsPaste = false;
            _IsImeProcessed = false;
            _IsCut = false;

            System.Windows.Input.Key _Key = e.Key;
            // Only LeftCtrl or RightCtrl, as returned here, counts as the modifier for Ctrl+V and
            // Ctrl+X below.
            System.Windows.Input.Key _SubKey = KeyExt.CheckSubKeyDown();

            dynamic vm = DataContext;

            // 貼り付け
            if (_Key == System.Windows.Input.Key.V)
            {
                if (_SubKey == System.Windows.Input.Key.LeftCtrl || _SubKey == System.Windows.Input.Key.RightCtrl)
                {   //Ctrl + Vの場合
                    _IsPaste = true;
                    vm.IsPaste = true;
                    // The clipboard is read at key-down, before the Paste command runs, so the
                    // view model already holds it when the resulting TextChanged reaches
                    // CaseDefault or CaseLoginName.
                    vm.ClipboardString = Clipboard.GetText();
                }
            }
            //切り取り
            else if (_Key == System.Windows.Input.Key.X)
            {
                if (_SubKey == System.Windows.Input.Key.LeftCtrl || _SubKey == System.Windows.Input.Key.RightCtrl)
                {   //Ctrl + Xの場合
                    // _IsCut is consulted only by CaseLoginName.
                    _IsCut = true;
                }
            }
            else
            {
                //Deleteキー,Delキー
                if (_Key == System.Windows.Input.Key.Back || _Key == System.Windows.Input.Key.Delete)
                {
                    //Delete,BackSpaceを押したことを判定するフラグ
                    vm.IsDeleteKey = true;
                    // Only LOGIN_NAME reacts here. When EditStatusEnum is CONVERTED_ASTERRISK, a
                    // single Back or Delete clears the whole text rather than one character.
                    switch (ViewName)
                    {
                        case CallerEnum.LOGIN_NAME:
                            //1文字でも編集され、テキストボックスに値がない時はすべて消す
                            if (vm.EditStatusEnum
                                == EditStatusEnum.CONVERTED_ASTERRISK)
                            {
                                Text = string.Empty;
                            }
                            break;
                    }
                }

                //IMEを使用する場合
                if (_Key == System.Windows.Input.Key.ImeProcessed)
                {
                    // With an IME the key arrives as Key.ImeProcessed. The selection is passed to
                    // the view model, and _IsImeProcessed lets OnPreviewTextInput forward the
                    // committed text.
                    vm.SelectedText = SelectedText;
                    _IsImeProcessed = true;
                }
            }

            base.OnPreviewKeyDown(e);
        }
        #endregion
            
        #region PreviewMouseLeftButtonDownイベント
        /// <summary>
		/// ⼈間⼯学対応マウスにおいて、左ボタンが押下されたのイベント
		/// </summary>
		/// <param name="e">MouseLeftButtonDownイベントに対する情報を格納しているクラス</param>
        protected override void OnPreviewMouseLeftButtonDown(
            System.Windows.Input.MouseButtonEventArgs e)
        {
            // Any existing selection is collapsed before the base handler processes the click.
            if (SelectionLength != 0)
            {
                SelectionLength = 0;
            }
            base.OnPreviewMouseLeftButtonDown(e);
        }
        #endregion

        #region SelectionChangedイベント
        /// <summary>
		/// テキスト箇所が変更されたときに発⽣します。
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">SelectionChangedイベントに対する情報を格納しているクラス</param>
        private void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            dynamic vm = DataContext;
            // Keeps the view model's SelectedText matched to every selection change, including
            // caret moves where it becomes empty.
            vm.SelectedText = SelectedText;
        }
        #endregion

        #region Loadedイベント

        /// <summary>
		/// Loadイベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">RoutedEventArgsイベントに対する情報を格納しているクラス</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Seeds _LatestText with the text the control holds when it loads.
            _LatestText = Text;
        }
        #endregion

        #region Pasteイベント

        /// <summary>
        /// 貼り付け時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">Pasteイベントに対する情報を格納しているクラス</param>
        private void OnExecutePasted(object sender, ExecutedRoutedEventArgs e)
        {
            // The whole clipboard text is validated against InputMode. If it fails, nothing is
            // inserted, and the default paste does not run either, because this binding handles
            // the command.
            string _ClipboardString = Clipboard.GetText();

            // 貼り付け文字のバリデーションを行う
            if(StringExt.Validate(_ClipboardString, InputMode))
            {
                int _TextCount = Text.Length;
                int _ClipboardStringCount = _ClipboardString.Length;
                // With no selection the text is inserted at the caret; otherwise it replaces the
                // selection.
                if(SelectionLength == 0)
                {
                    PasteAdd(_ClipboardString, _TextCount, _ClipboardStringCount);
                }
                else
                {
                    PasteReplace(_ClipboardString, _TextCount, _ClipboardStringCount);
                }
                // The Text assignment inside PasteAdd or PasteReplace has already raised
                // TextChanged, so for Ctrl+V the handlers saw the flag set in OnPreviewKeyDown.
                _IsPaste = true;
            }
        }

        private void PasteAdd(string clipboardString, int textCount, int clipboardStringCount)
        {
            string _PasteString = string.Empty;
            // 最大文字列判定
            if(MaxLength > 0 && textCount + clipboardStringCount > MaxLength)
            {
                // Example: MaxLength 10, text of 7 characters and clipboard of 5 give 7+5=12 > 10,
                // so _RestCapacity is 3 and only the first 3 clipboard characters are inserted.
                // MaxLength 0 means no limit.
                int _RestCapacity = MaxLength - textCount;
                // 残り容量分だけ抜き出し
                _PasteString = StringExt.Substring(clipboardString, 0, _RestCapacity);
            }
            else
            {
                _PasteString = clipboardString;
            }
            int _PreCarectIndex = CaretIndex;
            // 追加
            Text = StringExt.Insert(Text, _PreCarectIndex, _PasteString);
            // Setting Text raises TextChanged, which may move the caret to the end when IsEdited.
            // This line runs afterwards and puts the caret right after the inserted text.
            CaretIndex = _PreCarectIndex + _PasteString.Length;
        }

        private void PasteReplace(string clipboardString, int textCount, int clipboardStringCount)
        {
            string _PasteString = string.Empty;
            // 最大文字列判定
            if(MaxLength > 0 && textCount - SelectionLength + clipboardStringCount > MaxLength)
            {
                // The selected characters count as free space. Example: MaxLength 10, text 9,
                // selection 3, clipboard 6 give 9-3+6=12 > 10, so _RestCapacity is 10-9+3=4.
                int _RestCapacity = MaxLength - textCount + SelectionLength;
                // 残り容量分だけ抜き出し
                _PasteString = StringExt.Substring(clipboardString, 0, _RestCapacity);
            }
            else
            {
                _PasteString = clipboardString;
            }
            int _PreCarectIndex = CaretIndex;
            // 置き換え
            Text = StringExt.Replace(Text, SelectionStart, SelectedText, _PasteString);
            CaretIndex = _PreCarectIndex + _PasteString.Length;
        }

        /// <summary>
        /// 貼り付け実行可否
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">クエリ実行イベントに対する情報を格納しているクラス</param>
        private void OnCanExecutePasted(object sender, CanExecuteRoutedEventArgs e)
        {
            // sender is the control that owns the binding. Paste is enabled only when the
            // clipboard holds text and the box is editable, enabled and visible.
            ShTextBox childCtrl = sender as ShTextBox;
            e.CanExecute =
                    (Clipboard.ContainsText()
                    && !childCtrl.IsReadOnly
                    && childCtrl.IsEnabled
                    && childCtrl.Visibility == Visibility.Visible);

            // CanExecuteプロパティの値に関係なく、このイベントが他の要素で更に処理されれないようにする。
            e.Handled = true;
        }
        #endregion

        #region ImeCompositionTextイベント
        private void OnPreviewTextInputStart(object sender, TextCompositionEventArgs e)
        {
            // From composition start until commit, OnTextChanged suppresses the event. The view
            // model's composition text is cleared for the new composition.
            _ImeFlag = true;

            dynamic vm = DataContext;
            vm.ImeCompositionText  = string.Empty;
        }

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if(_IsImeProcessed)
            {
                dynamic vm = DataContext;
                // The committed text reaches the view model only when the key was ImeProcessed.
                // _ImeFlag is cleared before the resulting TextChanged, so that change is raised.
                vm.ImeCompositionText  = e.TextComposition.Text;
            }
            // TextChangeイベント前
            _ImeFlag = false;
        }

        private void OnPreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
        {
            // An update with empty composition text also clears _ImeFlag, so later changes are
            // raised again even without a commit.
            if(e.TextComposition.CompositionText.Length == 0)
            {
                _ImeFlag = false;
            }
        }
        #endregion
    }
}
