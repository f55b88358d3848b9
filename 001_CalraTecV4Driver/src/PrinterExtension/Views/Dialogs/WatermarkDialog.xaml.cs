/*
 * Builds the watermark dialog: makes the WatermarkDialogViewModel singleton its DataContext, loads
 * the XAML, then binds the header, controller and footer frames to their own singleton view
 * models, wiring no delegates.
 */
namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for WatermarkDialog.xaml
    /// </summary>
    public partial class WatermarkDialog : CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base.DialogBase
    {
        #region コンストラクタ

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public WatermarkDialog()
        {
            // ViewModelを生成してViewにセットする
            this.DataContext = Common.ViewModels.Dialogs.WatermarkDialogViewModel.Instance;

            InitializeComponent();

            // フレームのViewModelを設定
            HeaderDialogFrame.DataContext = Common.ViewModels.Frames.HeaderDialogFrameViewModel.Instance;
            // The named frame elements exist only after InitializeComponent, so these assignments
            // must follow it.
            ControllerDialogFrame.DataContext = Common.ViewModels.Frames.ControllerDialogFrameViewModel_Watermark.Instance;
            FooterDialogFrame.DataContext = Common.ViewModels.Frames.FooterDialogFrameViewModel.Instance;
        }
        #endregion
    }
}
