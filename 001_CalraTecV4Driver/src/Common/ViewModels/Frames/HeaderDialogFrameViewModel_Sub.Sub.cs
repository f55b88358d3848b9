namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    using CalraTec.V4Driver.Common.ViewModels.Base;

    /// <summary>
    /// [画面パーツ/if] HeaderDialogFrameのViewModel
    /// </summary>
    internal class HeaderDialogFrameViewModel_Sub :
        ViewModelBase<HeaderDialogFrameViewModel_Sub>
    {
    }
}
