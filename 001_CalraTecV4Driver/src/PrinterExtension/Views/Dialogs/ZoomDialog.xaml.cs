/*
 * Builds the zoom dialog around the ZoomDialogViewModel singleton: wires its update and root
 * delegates, makes it the dialog's DataContext, loads the XAML, then binds the header, controller
 * and footer frames to their singleton view models.
 */
namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for ZoomDialog.xaml
    /// </summary>
    public partial class ZoomDialog : CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base.DialogBase
    {
        #region コンストラクタ

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public ZoomDialog()
        {
            // ViewModel取得
            var viewModel = Common.ViewModels.Dialogs.ZoomDialogViewModel.Instance;
            // Each construction reassigns both delegates on the shared instance to that instance's
            // own handlers; no frame Init call receives them here.
            viewModel.DisplayUpdateEvent = new Common.Managers.DelegateEvent(viewModel.CalledDisplayUpdate);
            viewModel.RootEvent = new Common.Managers.DelegateEvent(viewModel.CalledRootEvent);

            // ViewModelを生成してViewにセットする
            this.DataContext = Common.ViewModels.Dialogs.ZoomDialogViewModel.Instance;

            InitializeComponent();

            // フレームのViewModelを設定
            HeaderDialogFrame.DataContext = Common.ViewModels.Frames.HeaderDialogFrameViewModel.Instance;
            ControllerDialogFrame.DataContext = Common.ViewModels.Frames.ControllerDialogFrameViewModel_Zoom.Instance;
            FooterDialogFrame.DataContext = Common.ViewModels.Frames.FooterDialogFrameViewModel.Instance;	
        }
        #endregion
    }
}
