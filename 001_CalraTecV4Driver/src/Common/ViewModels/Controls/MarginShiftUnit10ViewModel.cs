/*
 * Adds the 10 member of the margin shift unit family on the shared generic base. It reads and
 * writes the MarginShiftUnit10 entry of UserControlModels, and its Rollback feeds the matching
 * StoreUserControlModels entry to the base Rollback overload.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class MarginShiftUnit10ViewModel : MarginShiftUnit00ViewModel<MarginShiftUnit10ViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.MarginShiftUnit10);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.MarginShiftUnit10 = _ShComboBoxModel;
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public override void Rollback()
        {
            // The inherited Defaults calls this whenever callerEnum is not DEFAULT, restoring the
            // entry of the same name from StoreUserControlModels.
            Rollback(UserControlModels.StoreUserControlModels.MarginShiftUnit10);
        }
    }
}
