/*
 * Adds a check box to the button view-model, and the check box's state also decides whether the
 * button is enabled. Its size, margin and display-name height come from the ShButtonWithCheckBox
 * layout entry. Because the parent constructor runs first, these values replace the margin and
 * display-name height the parent read from ShButton. SetModel copies the content and checked state
 * from a ShButtonWithCheckBoxModel. OnChecked, OnUnchecked and Defaults all go through
 * ChangedModel. ChangedModel checks the model, writes the new state into it through UpdateSelected
 * and, only on a real change, updates the shared control models and raises a display update.
 * Notifications for the two new properties are sent after the parent's.
 */
using System;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary> ShButtonWithCheckBoxViewModelBase </summary>
    /// <remarks> ShButtonWithCheckBoxの抽象クラス </remarks>
    /// <typeparam name="T"></typeparam>
    internal class ShButtonWithCheckBoxViewModelBase<T> :
        ShButtonViewModelBase<T> where T : ViewModelBase<T>, new()
    {
        #region Fields

        /// <summary>
        /// 設定レイアウト情報ShButtonWithCheckBoxクラス
        /// </summary>
        protected ShButtonWithCheckBox _ShButtonWithCheckBox;
        /// <summary>
        /// CheckBox CheckBox_IsCheckedプロパティ
        /// </summary>
        protected bool _CheckBox_IsChecked;
        /// <summary>
        /// Button Button_IsEnabledプロパティ
        /// </summary>
        protected bool _Button_IsEnabled;
        /// <summary>
        /// ShButtonWithCheckBoxModelクラス
        /// </summary>
        protected ShButtonWithCheckBoxModel _ShButtonWithCheckBoxModel;

        #endregion  // Fields

        #region Constructor

        /// <summary>
        /// ラッパー
        /// </summary>
        public ShButtonWithCheckBoxViewModelBase()
        {
            //設定レイアウト情報からコンストラクタ呼び出し時に自動作成されているクラスを取得する
            this._ShButtonWithCheckBox = _ConfigurationLayout.ShButtonWithCheckBox;

            // マージン
            _Margin = this._ShButtonWithCheckBox.Margin.Int();

            // DisplayName高さ 
            _DisplayNameHeight = this._ShButtonWithCheckBox.DisplayNameHeight.Int();
        }

        #endregion  // Constructor

        #region Properties

        /// <summary>
        /// 幅プロパティ
        /// </summary>
        public override int Width
        {
            // Comes from the ShButtonWithCheckBox entry, not from the ShButton entry the parent
            // uses.
            get { return this._ShButtonWithCheckBox.Width.Int(); }
        }

        /// <summary>
        /// 高さプロパティ
        /// </summary>
        public override int Height
        {
            get { return this._ShButtonWithCheckBox.Height.Int(); }
        }

        /// <summary>
        /// CheckBox CheckBox_IsCheckedプロパティ
        /// </summary>
        public bool CheckBox_IsChecked
        {
            get { return this._CheckBox_IsChecked; }
            // Writes only the field. It raises no notification and leaves the model untouched; the
            // model's checked state changes only through ChangedModel.
            set { this._CheckBox_IsChecked = value; }
        }

        /// <summary>
        /// Button Button_IsEnabledプロパティ
        /// </summary>
        public bool Button_IsEnabled
        {
            get { return this._Button_IsEnabled; }
            // Like CheckBox_IsChecked, this writes only the field and sends no change
            // notification.
            set { this._Button_IsEnabled = value; }
        }

        /// <summary>
        /// ShButtonWithCheckBoxModelクラス
        /// </summary>
        public ShButtonWithCheckBoxModel ShButtonWithCheckBoxModel
        {
            get { return this._ShButtonWithCheckBoxModel; }
        }

        #endregion  // Properties

        #region Methods 

        /// <summary>
        /// ユーザーコントロールのModel情報をViewModelのプロパティに更新する。
        /// </summary>
        /// <param name="model">Model情報</param>
        public virtual void SetModel(ShButtonWithCheckBoxModel model)
        {
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);

            // Stays false on the early exit, so the end log shows that the update did not
            // complete.
            bool result = false;

            // ShButtonWithCheckBoxModelクラス
            this._ShButtonWithCheckBoxModel = model;

            // 継承元のモデルセットを走らせる
            if (!SetModel<ShButtonWithCheckBoxModel>(model))
            {
                // The base SetModel failed. The model field already holds the new model, but the
                // content, both flags and the notifications are left as they were.
                LogManager.Log(LogMessage.MSG175);

                goto End;
            }

            // Button Button_Contentプロパティ
            this._Button_Content = model.Button_Content;

            // CheckBox CheckBox_IsCheckedプロパティ
            this._CheckBox_IsChecked = model.CheckBox_IsChecked.ToIsChecked();

            // Button Button_IsEnabledプロパティ
            this._Button_IsEnabled = model.CheckBox_IsChecked.ToIsChecked();

            // ※プロパティ変更通知の記述は必ず最後に記述して下さい
            SetPropertyChanged();

            // Reached only after both flags were copied and notifications sent. Button_IsEnabled
            // is taken from the model's checked state, not from its Button_IsEnabled, so the view
            // sees the button enabled exactly when the box is checked.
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

            // CheckBox
            // -CheckBox_IsChecked
            // -Button_IsEnabled
            SendPropertyChanged(ViewModelPropertyName.CHECKBOX_IS_CHECKED,
                                ViewModelPropertyName.BUTTON_IS_ENABLED);
        }

        /// <summary>
        /// 色々な状況でデフォルト値に戻す場合に使う。
        /// </summary>
        /// <param name="callerEnum">呼び出し元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Ignores callerEnum and always asks for the unchecked state, which also makes the
            // model's button NON_ACTIVE. If the model is already unchecked, UpdateSelected reports
            // no change and nothing is updated.
            ChangedModel(IsCheckedEnum.NON_CHECKED);
        }

        /// <summary>
        /// 更新したModel情報をUserControlModelsにセットする。
        /// </summary>
        /// <param name="isCheckedEnum">設定されたチェック状態</param>
        protected virtual void ChangedModel(IsCheckedEnum isCheckedEnum)
        {
            LogManager.Log_START(LogMessage.MSG047, VIEW_MODEL_NAME);

            bool result = false;

            // Stops before the model is touched if CheckCreateStatus rejects the current model.
            if (!CheckCreateStatus(_ShButtonWithCheckBoxModel))
            {
                LogManager.Log(LogMessage.MSG175);

                goto End;
            }

            // A false result means the requested state equals the model's current one. For
            // example, a second OnChecked(CHECKED) logs MSG175 and skips both the shared-model
            // update and the display event.
            if (!UpdateSelected(isCheckedEnum))
            {
                LogManager.Log(LogMessage.MSG175);

                goto End;
            }

            // Logged only when the state actually changed.
            LogManager.Log_TARGET(isCheckedEnum.ToString());

            // 情報の更新
            UpdateUserControlModels();

            // Raised after the shared control models were updated, so the display reads the new
            // state.
            CallDisplayUpdateEvent();

            result = true;
            End:
            LogManager.Log_END(LogMessage.MSG047, result.ToString());
        }

        /// <summary>
        /// 現在のチェック状態を更新する
        /// </summary>
        /// <param name="parameter">設定されたチェック状態</param>
        /// <returns>結果が true の場合、行われた変更が成功したことを示す</returns>
        protected virtual bool UpdateSelected(IsCheckedEnum parameter)
        {
            // Writes only to the model, never to _CheckBox_IsChecked or _Button_IsEnabled.
            // Example: with the model at NON_CHECKED and the parameter CHECKED, the model's
            // CheckBox_IsChecked becomes CHECKED, its Button_IsEnabled becomes ACTIVE, and the
            // method returns true.
            bool result = false;

            // 選択されたデータではなかった時の処理　選択されたらdataは上書きされている
            if (this._ShButtonWithCheckBoxModel.CheckBox_IsChecked != parameter)
            {
                // 選択されたデータを指定データに入れる
                this._ShButtonWithCheckBoxModel.CheckBox_IsChecked = parameter;
                // チェック判定しボタンの有効状態を変える
                if (parameter.Equals(IsCheckedEnum.CHECKED))
                {
                    this._ShButtonWithCheckBoxModel.Button_IsEnabled = IsEnabledEnum.ACTIVE;
                }
                else
                {
                    // Any value other than CHECKED, not only NON_CHECKED, makes the button
                    // NON_ACTIVE.
                    this._ShButtonWithCheckBoxModel.Button_IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                result = true;
            }

            // False tells ChangedModel that nothing changed, so it stops.
            return result;
        }

        /// <summary>
        /// チェックされたときの処理
        /// </summary>
        /// <param name="parameter"></param>
        public virtual void OnChecked(IsCheckedEnum parameter)
        {
            LogManager.Log(LogMessage.MSG168, VIEW_MODEL_NAME);

            // The caller's parameter decides the new state; this handler does not force CHECKED.
            ChangedModel(parameter);
        }

        /// <summary>
        /// チェックが外されたときの処理
        /// </summary>
        /// <param name="parameter"></param>
        public virtual void OnUnchecked(IsCheckedEnum parameter)
        {
            LogManager.Log(LogMessage.MSG169, VIEW_MODEL_NAME);

            // As in OnChecked, the state written is whatever parameter is passed, not a fixed
            // unchecked value.
            ChangedModel(parameter);
        }

        #endregion  // Methods
    }
}
