/*
 * Wraps one control, the auto job control review view model, as an area, passing display refreshes
 * and default resets straight on to its singleton.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 自動ジョブ制御レビューエリア
    /// </summary>
    internal class AutoJobControlReviewAreaViewModel : AreaViewModelBase<AutoJobControlReviewAreaViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // This area adds no logic of its own; the refresh and the caller value go unchanged to
            // the single control.
            AutoJobControlReviewViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resetting the area resets only this one control, using the same caller value.
            AutoJobControlReviewViewModel.Instance.Defaults(callerEnum);
        }
    }
}
