/*
 * Passes each DisplayUpdate, with its caller enum, to the SubmitAreaViewModel_Dialog_Sub instance,
 * rather than to the SubmitAreaViewModel_Dialog instance that FooterDialogFrameViewModel uses.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.ViewModels.Areas;
    using CalraTec.V4Driver.Common.ViewModels.Base;

    /// <summary>
    ///     [画面パーツ/if] FooterDialogFrameのViewModel
    /// </summary>
    internal class FooterDialogFrameViewModel_Sub : ViewModelBase<FooterDialogFrameViewModel_Sub>
    {
        /// <summary>
        ///     [viewmodel/if] 画面を更新する
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Nothing else is refreshed here, and the frame keeps no state of its own.
            SubmitAreaViewModel_Dialog_Sub.Instance.DisplayUpdate(callerEnum);
        }
    }
}
