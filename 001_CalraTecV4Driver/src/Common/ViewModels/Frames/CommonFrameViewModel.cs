/*
 * Refreshes the common frame by handing each DisplayUpdate straight to the DefaultAreaViewModel
 * instance, with the caller enum unchanged. The frame view model keeps no state of its own and
 * does nothing beyond this forwarding.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.ViewModels.Areas;
    using CalraTec.V4Driver.Common.ViewModels.Base;

    /// <summary>
    ///     [画面パーツ/if] CommonFrameのViewModel
    /// </summary>
    internal class CommonFrameViewModel : FrameViewModelBase<CommonFrameViewModel>
    {
        /// <summary>
        ///     [viewmodel/if] 画面を更新する
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            DefaultAreaViewModel.Instance.DisplayUpdate(callerEnum);
        }
    }
}
