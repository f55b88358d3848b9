/*
 * Wraps one control, the job name view model, as an area, passing display refreshes and default
 * resets straight on to its singleton.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// プリントジョブ名エリア
    /// </summary>
    internal class JobNameAreaViewModel : AreaViewModelBase<JobNameAreaViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The refresh and caller value pass through unchanged.
            JobNameViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resetting the area resets only the job name control.
            JobNameViewModel.Instance.Defaults(callerEnum);
        }
    }
}
