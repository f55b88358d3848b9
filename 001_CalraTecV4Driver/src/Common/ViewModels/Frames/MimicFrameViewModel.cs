/*
 * Refreshes the mimic frame by handing each DisplayUpdate to the MimicOutputImageAreaViewModel
 * instance, the only area this frame updates.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    #region [using]

    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.ViewModels.Areas;
    using CalraTec.V4Driver.Common.ViewModels.Base;

    #endregion [using]

    /// <summary>
    ///     [画面パーツ/if] MimicFrameのViewModel
    /// </summary>
    internal class MimicFrameViewModel : FrameViewModelBase<MimicFrameViewModel>
    {
        /// <summary>
        ///     [viewmodel/if] 画面を更新する
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The caller enum is passed through unchanged, and the frame view model keeps no state
            // of its own to refresh.
            MimicOutputImageAreaViewModel.Instance.DisplayUpdate(callerEnum);
        }
    }
}
