/*
 * Base for control view models that keeps the state every control shares: display name,
 * visibility, enabled flag, margin and caption height. The `SetModel` overloads copy that state
 * from one or two `UserControlModelBase` instances and report whether the source model is created.
 * The data then reaches the view through `SetPropertyChanged`, which notifies the three shared
 * property names. Size, margin and caption height are exposed as WPF layout values. Empty virtual
 * hooks for keys, focus, tab changes and model updates are left for concrete controls.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Windows;
using System.Windows.Input;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// ControlsViewModelBaseクラス
    /// </summary>
    internal class ControlsViewModelBase<T> : ViewModelBase<T>
        where T : ViewModelBase<T>, new()
    {
        #region // 変数
        /// <summary>表示名高さ</summary>
        /// <remarks>PhisicalModelのみ設定する</remarks>
        protected int _DisplayNameHeight = 18;

        /// <summary>マージン</summary>
        /// <remarks>PhisicalModelのみ設定する</remarks>
        protected int _Margin;

        /// <summary>表示名</summary>
        protected string _DisplayName;

        /// <summary>表示状態</summary>
        protected VisibilityEnum _Visibility;

        /// <summary>活性状態</summary>
        protected bool _IsEnabled;

        #endregion

        #region // 共通処理

        /// <summary>
        /// ユーザーコントロールのModel
        /// </summary>
        protected static Models.UserControlModels UserControlModels
        {
            // Returns the shared singleton instance each time, so every control view model reads
            // and writes the same `UserControlModels`.
            get { return Models.UserControlModels.Instance; }
        }

        #endregion

        #region // ユーザーコントロール設定メソッド
        /// <summary>
        /// 画面の幅を取得します
        /// </summary>
        public override int Width
        {
            // Unlike area or text box subclasses, this level adds no configuration and simply
            // defers to `ViewModelBase`.
            get
            {
                // Forwards unchanged; subclasses such as the counter text box override this with a
                // configured width.
                return base.Width;
            }
        }

        /// <summary>
        /// 画面の高さを取得します。
        /// </summary>
        public override int Height
        {
            // Mirrors `Width`: no layout lookup happens at this level.
            get
            {
                // Forwards to the base height; subclasses override it when they have their own
                // configuration.
                return base.Height;
            }
        }

        /// <summary>
        /// 表示名の高さを返します。
        /// </summary>
        public GridLength DisplayNameHeight
        {
            // Builds a new `GridLength` on each read; with the single-argument constructor the
            // value is an absolute pixel height.
            get
            {
                // Uses `_DisplayNameHeight`, which stays 18 unless a subclass sets it in `Init`.
                // The counter text box, for example, takes it from its configuration.
                return new GridLength(_DisplayNameHeight);
            }
        }

        /// <summary>
        /// マージン
        /// </summary>
        public Thickness Margin
        {
            // A new uniform `Thickness` is created per read, applying the same value to all four
            // sides.
            get
            {
                // `_Margin` is 0 until a subclass sets it. `Thickness(5)` would give 5 on left,
                // top, right and bottom.
                return new Thickness(_Margin);
            }
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public virtual string DisplayName
        {
            // Virtual so subclasses can compose the caption differently. By default it returns the
            // last name copied in by `SetModel`.
            get
            {
                // 表示名を返却します。
                return _DisplayName;
            }
        }

        /// <summary>
        /// 表示状態
        /// </summary>
        public VisibilityEnum Visibility
        {
            // Reflects whatever `SetModel` last copied; it is notified together with `DisplayName`
            // and `IsEnabled`.
            get
            {
                // 表示状態を返却します。
                return _Visibility;
            }
        }

        /// <summary>
        /// 活性状態
        /// </summary>
        public bool IsEnabled
        {
            // Read-only for the view; the flag is only changed through `SetModel`.
            get
            {
                // Holds the result of `ToIsEnabled()` on the model's value, not the raw model
                // value.
                return _IsEnabled;
            }
        }


        /// <summary>
        /// モデルを設定する
        /// </summary>
        /// <param name="model">モデル</param>
        /// <returns>
        /// true:作成されている
        /// false:作成されていない
        /// </returns>
        protected bool SetModel<M>(M model)
            where M : Models.Base.UserControlModelBase
        {
            // Stays false unless `CheckCreateStatus` accepts the model; callers use the result to
            // decide whether to copy further settings.
            bool result = false;

            // モデルが作成されている場合
            if (CheckCreateStatus(model))
            {
                // 表示名
                _DisplayName = model.DisplayName;

                // Only here is `_DisplayName` replaced. For an uncreated model the previous
                // caption is kept, while visibility and enabled state below are still copied.
                result = true;
            }

            // 表示状態
            _Visibility = model.Visibility;

            // 活性状態
            _IsEnabled = model.IsEnabled.ToIsEnabled();

            // True means the model was created and the caption was taken from it.
            return result;
        }

        /// <summary>
        /// モデルを設定する
        /// </summary>
        /// <param name="model">モデル</param>
        /// <returns>
        /// true:作成されている
        /// false:作成されていない
        /// </returns>
        protected bool SetModel<M1, M2>(M1 model1, M2 model2)
            where M1 : Models.Base.UserControlModelBase
            where M2 : Models.Base.UserControlModelBase
        {
            // Stays false unless both models pass `CheckCreateStatus`.
            bool result = false;

            // モデル1が作成されていない場合
            if (!CheckCreateStatus(model1))
            {
                // `model1` is checked first. If it fails, its type is traced and its visibility
                // and enabled state win, even if `model2` is also uncreated.
                LogManager.Log("Model      ：", typeof(M1).ToString(), LogEnum.TRACE, 1);
                // 表示状態
                _Visibility = model1.Visibility;

                // 活性状態
                _IsEnabled = model1.IsEnabled.ToIsEnabled();
            }

            // モデル2が作成されていない場合
            else if (!CheckCreateStatus(model2))
            {
                // Reached only when `model1` is created but `model2` is not. The state then comes
                // from `model2`, and the caption is left untouched.
                LogManager.Log("Model      ：", typeof(M2).ToString(), LogEnum.TRACE, 1);
                // 表示状態
                _Visibility = model2.Visibility;

                // 活性状態
                _IsEnabled = model2.IsEnabled.ToIsEnabled();
            }
            else
            {
                // 表示名
                _DisplayName = model1.DisplayName;

                // 表示状態
                _Visibility = model1.Visibility;

                // 活性状態
                _IsEnabled = model1.IsEnabled.ToIsEnabled();

                // With both models created, caption, visibility and enabled state all come from
                // `model1`; `model2` only acts as a gate.
                result = true;
            }


            // True only in the both-created branch, so callers can skip further setup when either
            // model is missing.
            return result;
        }

        #endregion

        #region // モデル情報に値を設定する
        /// <summary>
        /// プロパティ変更通知を呼び出す
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // 第1引数で指定するクラスにてpublicで定義されているプロパティの変更通知を行います。
            SendPropertyChanged(ViewModelPropertyName.DISPLAY_NAME,
                                ViewModelPropertyName.VISIBILITY,
                                ViewModelPropertyName.IS_ENABLED);

        }

        #endregion

        #region // モデル更新メソッド

        /// <summary>
        /// モデルの値を更新する
        /// </summary>
        protected virtual void UpdateUserControlModels()
        {
        }

        #endregion

        #region // 画面項目への操作処理

        /// <summary>
        /// タブ非表示前処理。
        /// </summary>
        public virtual void BeforeChangeTab()
        {
        }

        /// <summary>
        /// テキストボックスがフォーカスを失った時の処理です。
        /// </summary>
        public virtual void OnLostFocus()
        {
            // Only logs the message with this view model's name. Overrides should call this base
            // method if the log entry is wanted.
            LogManager.Log(LogMessage.MSG050, VIEW_MODEL_NAME);
        }

        /// <summary>
        /// OnKeyDown
        /// </summary>
        /// <param name="keyEventArgs"></param>
        /// <param name="subKey"></param>
        public virtual void OnKeyDown(KeyEventArgs keyEventArgs, Key subKey)
        { 
        }
        /// <summary>
        /// OnPreviewKeyDown
        /// </summary>
        /// <param name="keyEventArgs"></param>
        public virtual void OnPreviewKeyDown(KeyEventArgs keyEventArgs)
        {
        }
        #endregion
    }
}
