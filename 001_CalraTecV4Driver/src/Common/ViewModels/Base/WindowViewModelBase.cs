/*
 * Base for window view models that holds a close flag, a title and a font size for binding.
 * Setting `CloseWindow` raises a change notification through the `SetPropertyChanged` override,
 * which notifies `CloseWindow` only. The title setter stores its value without notifying. The font
 * size stays 20 unless a subclass changes the field or overrides the property. `ICalledEvent` is
 * declared, but no members for it appear in this class body.
 */
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// 画面ViewModel
    /// </summary>
    internal class WindowViewModelBase<T> : ViewModelBase<T>, ICalledEvent
        where T : ViewModelBase<T>, new()
    {

        #region // 変数
        /// <summary>ウィンドウの起動完了状態を管理するプロパティ</summary>
        protected bool _CloseWindow;

        /// <summary>ウィンドウのタイトル文言</summary>
        protected string _WindowTitle;

        /// <summary>フォントサイズ</summary>
        protected int _FontSize = 20;
        #endregion

        #region // 共通処理

        #endregion

        #region // ユーザーコントロール設定メソッド
        /// <summary>
        /// ウィンドウの起動完了を管理するプロパティ
        /// </summary>
        public bool CloseWindow
        {
            // Returns the flag exactly as last assigned; it is false until set.
            get
            {
                // ウィドウの起動フラグを返却します。
                return _CloseWindow;
            }
            // Each assignment notifies, even when the value is unchanged.
            set
            {
                // The field is stored before `SetPropertyChanged` runs, so listeners read the new
                // value.
                _CloseWindow = value;

                // プロパティの変更を通知します。
                SetPropertyChanged();
            }
        }

        /// <summary>
        /// ウィンドウのタイトル文言
        /// </summary>
        public virtual string WindowTitle
        {
            // Virtual so subclasses can build the title, for example from resources.
            get
            {
                // ウィンドウのタイトルを返却
                return _WindowTitle;
            }
            // No change notification is raised here, so bindings see a new title only when they
            // re-read it.
            set
            {
                // Stored as given, including null.
                _WindowTitle = value;
            }
        }

        /// <summary>
        /// フォントサイズ
        /// </summary>
        public virtual int FontSize
        {
            // Virtual so a window can take its size from configuration instead of the field.
            get
            {
                // Defaults to 20 from the field initialiser.
                return _FontSize;
            }
        }


        #endregion

        #region // モデル情報に値を設定する

        /// <summary>
        /// プロパティ変更通知を呼び出す
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // 第1引数で指定するクラスにてpublicで定義されているプロパティの変更通知を行います。
            SendPropertyChanged(nameof(CloseWindow));
        }

        #endregion

        #region // モデル更新メソッド

        #region // ICalledEventインターフェース

        #endregion

        #endregion

    }

}
