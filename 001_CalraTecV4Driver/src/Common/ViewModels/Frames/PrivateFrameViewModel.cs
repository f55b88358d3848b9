namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    using CalraTec.V4Driver.Common.ViewModels.Base;

    /// <summary>
    ///     [画面パーツ/if] PrivateFrameのViewModel
    /// </summary>
    internal class PrivateFrameViewModel : FrameViewModelBase<PrivateFrameViewModel>
    {
    }
}
