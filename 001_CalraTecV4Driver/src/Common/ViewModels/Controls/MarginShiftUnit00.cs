/*
 * Provides a generic combo box base for the margin shift unit settings, plus the concrete view
 * models for the 20 and 30 entries. The base fixes the display name to one resource string. Its
 * Defaults rolls back for any caller kind except DEFAULT, and for DEFAULT it does nothing. Each
 * concrete class reads and writes its own entry in UserControlModels and rolls back from the
 * matching entry in StoreUserControlModels, so Defaults and Rollback depend on each subclass
 * overriding Rollback.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// The self-referencing constraint lets the concrete type flow on to ShComboBoxViewModelBase. T
    /// must derive from this class and have a parameterless constructor.
    /// </summary>
    class MarginShiftUnit00ViewModel<T> : ShComboBoxViewModelBase<T> where T : MarginShiftUnit00ViewModel<T>, new()
    {
        /// <summary>
        /// Every subclass inherits this getter, so all margin shift unit controls show the same
        /// label from the MARGIN_SHIFT_UNIT resource.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // 「余白のずれの単位」
                return VIEW_MODEL_RESOURCE_MANAGER.GetString(ResourcesEnum.MARGIN_SHIFT_UNIT);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // 呼び出し元区分が「DEFAULT」でない場合
            if (callerEnum != CallerEnum.DEFAULT)
            {
                // ロールバック
                Rollback();
            }
        }
    }

    /// <summary>
    /// Uses the MarginShiftUnit20 entry both for display and write-back, and the
    /// StoreUserControlModels entry of the same name for rollback.
    /// </summary>
    class MarginShiftUnit20ViewModel : MarginShiftUnit00ViewModel<MarginShiftUnit20ViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.MarginShiftUnit20);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.MarginShiftUnit20 = _ShComboBoxModel;
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public override void Rollback()
        {
            // Passes the MarginShiftUnit20 entry of StoreUserControlModels to the base Rollback
            // overload. The inherited Defaults takes this path for any caller kind other than
            // DEFAULT.
            Rollback(UserControlModels.StoreUserControlModels.MarginShiftUnit20);
        }
    }

    /// <summary>
    /// Mirrors the 20 class, with every entry switched to MarginShiftUnit30.
    /// </summary>
    class MarginShiftUnit30ViewModel : MarginShiftUnit00ViewModel<MarginShiftUnit30ViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.MarginShiftUnit30);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.MarginShiftUnit30 = _ShComboBoxModel;
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public override void Rollback()
        {
            // Passes the MarginShiftUnit30 entry of StoreUserControlModels to the base Rollback
            // overload. The inherited Defaults reaches it for any caller kind other than DEFAULT.
            Rollback(UserControlModels.StoreUserControlModels.MarginShiftUnit30);
        }
    }
}
