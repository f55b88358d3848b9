/*
 * Keeps a button control's view-model in step with the ShButton entry of the layout configuration
 * and with a ShButtonModel. The constructor reads the margin and display-name height from that
 * layout entry. Width and Height read from the same entry on every access, so the control's size
 * follows the layout, not the model. SetModel stores the model, runs the base generic SetModel,
 * copies the button content and only then raises change notifications. OnClick logs and asks for a
 * display update. ShButtonWithCheckBoxViewModelBase derives from this class and replaces the
 * layout entry with its own.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary> ShButtonViewModelBase </summary>
    /// <remarks> ShButtonの抽象クラス </remarks>
    /// <typeparam name="T"></typeparam>
    internal class ShButtonViewModelBase<T> : ControlsViewModelBase<T>
        where T : ViewModelBase<T>, new()
    {
        #region Fields

        /// <summary>
        /// 設定レイアウト情報ShButtonクラス
        /// </summary>
        protected Models.ShButton _ShButton;

        /// <summary>
        /// Button Button_Contentプロパティ
        /// </summary>
        protected string _Button_Content;

        /// <summary>
        /// ShButtonModelクラス
        /// </summary>
        protected ShButtonModel _ShButtonModel;

        #endregion  // Fields

        #region Constructor

        /// <summary>
        /// ラッパー
        /// </summary>
        public ShButtonViewModelBase()
        {
            //設定レイアウト情報からコンストラクタ呼び出し時に自動作成されているクラスを取得する
            this._ShButton = this._ConfigurationLayout.ShButton;

            // マージン
            _Margin = this._ShButton.Margin.Int();

            // DisplayName高さ 
            _DisplayNameHeight = this._ShButton.DisplayNameHeight.Int();
        }

        #endregion  // Constructor

        #region Properties

        /// <summary>
        /// 幅プロパティ
        /// </summary>
        public override int Width
        {
            // Converted with Int() from the layout entry each time it is read, so no width is
            // cached in this view-model.
            get { return this._ShButton.Width.Int(); }
        }

        /// <summary>
        /// 高さプロパティ
        /// </summary>
        public override int Height
        {
            get { return this._ShButton.Height.Int(); }
        }

        /// <summary>
        /// Button Button_Contentプロパティ
        /// </summary>
        public string Button_Content
        {
            get { return this._Button_Content; }
        }

        /// <summary>
        /// ShButtonModelクラス
        /// </summary>
        public ShButtonModel ShButtonModel
        {
            get { return this._ShButtonModel; }
        }

        #endregion  // Properties

        #region Methods

        /// <summary>
        /// ユーザーコントロールのModel情報をViewModelのプロパティに更新する。
        /// </summary>
        /// <param name="model">Model情報</param>
        public void SetModel(ShButtonModel model)
        {
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);

            // Starts false so that any early exit through End writes false into the closing log
            // entry.
            bool result = false;

            // ShButtonModelクラス
            this._ShButtonModel = model;

            // 継承元のモデルセットを走らせる
            if (!SetModel<ShButtonModel>(model))
            {
                // Reached when the base SetModel returns false. The model field has already been
                // replaced above, but Button_Content and the change notifications are skipped.
                LogManager.Log(LogMessage.MSG175);

                goto End;
            }

            // Button Button_Contentプロパティ
            this._Button_Content = model.Button_Content;

            // ※プロパティ変更通知の記述は必ず最後に記述して下さい
            SetPropertyChanged();

            // Set only after the content was copied and the notifications were sent, so a true in
            // the end log means the whole update ran.
            result = true;
            End:
            LogManager.Log_END(LogMessage.MSG174, result.ToString());
        }

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // 親クラスのプロパティ変更通知を呼び出す
            base.SetPropertyChanged();
        }

        /// <summary>
        /// 色々な状況でデフォルト値に戻す場合に使う。
        /// </summary>
        /// <param name="callerEnum">呼び出し元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
        }

        /// <summary>
        /// 更新した内容をModelクラスに設定する。
        /// </summary>
        private void ChangedModel()
        {
            LogManager.Log_START(LogMessage.MSG047, VIEW_MODEL_NAME);

            bool result = false;

            if (!CheckCreateStatus(_ShButtonModel))
            {
                LogManager.Log(LogMessage.MSG175);

                goto End;
            }

            // 情報の更新
            UpdateUserControlModels();

            CallDisplayUpdateEvent();

            result = true;
            End:
            LogManager.Log_END(LogMessage.MSG047, result.ToString());
        }


        /// <summary>
        /// ボタンがクリックされたときの処理
        /// </summary>
        public virtual void OnClick()
        {
            // A click changes no state here. It only logs and requests a display update, and
            // subclasses can override this method to act on the click.
            LogManager.Log(LogMessage.MSG167, VIEW_MODEL_NAME);

            // 情報の更新
            CallDisplayUpdateEvent();
        }

        #endregion  // Methods
    }
}
