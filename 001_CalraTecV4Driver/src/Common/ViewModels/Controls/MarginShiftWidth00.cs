/*
 * Provides a generic ShTextBoxWithCount base for the margin shift width settings, plus the
 * concrete view models for the 20 and 30 entries. The base always reports the MARGIN_SHIFT_WIDTH
 * resource string as its display name. Its Defaults calls Rollback for any caller kind except
 * DEFAULT, and for DEFAULT it does nothing. Each subclass reads and writes its own width entry in
 * UserControlModels and overrides Rollback to restore from the matching StoreUserControlModels
 * entry, which is what the inherited Defaults ends up using.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// T must be a concrete subclass of this class with a parameterless constructor; the constraint
    /// hands that type on to ShTextBoxWithCountViewModelBase.
    /// </summary>
    class MarginShiftWidth00ViewModel<T> : ShTextBoxWithCountViewModelBase<T> where T : MarginShiftWidth00ViewModel<T>, new()
    {
        /// <summary>
        /// Every width subclass shares this getter, so all of them show one label.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // 「余白のずれの幅」
                return VIEW_MODEL_RESOURCE_MANAGER.GetString(ResourcesEnum.MARGIN_SHIFT_WIDTH);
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
    /// Uses the MarginShiftWidth20 entry for display and write-back, and the StoreUserControlModels
    /// entry of the same name for rollback.
    /// </summary>
    class MarginShiftWidth20ViewModel : MarginShiftWidth00ViewModel<MarginShiftWidth20ViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.MarginShiftWidth20);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.MarginShiftWidth20 = ShTextBoxWithCountModel;
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public override void Rollback()
        {
            // Restores from the MarginShiftWidth20 entry of StoreUserControlModels through the
            // base overload. The inherited Defaults reaches this for any caller kind other than
            // DEFAULT.
            Rollback(UserControlModels.StoreUserControlModels.MarginShiftWidth20);
        }
    }

    /// <summary>
    /// Mirrors the 20 class, with every entry switched to MarginShiftWidth30.
    /// </summary>
    class MarginShiftWidth30ViewModel : MarginShiftWidth00ViewModel<MarginShiftWidth30ViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.MarginShiftWidth30);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.MarginShiftWidth30 = ShTextBoxWithCountModel;
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public override void Rollback()
        {
            // Restores from the MarginShiftWidth30 entry of StoreUserControlModels. The inherited
            // Defaults takes this path unless the caller kind is DEFAULT.
            Rollback(UserControlModels.StoreUserControlModels.MarginShiftWidth30);
        }
    }
}
