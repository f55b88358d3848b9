/*
 * Builds the add-watermark dialog around the shared WatermarkAddDialogViewModel singleton: wires
 * its update and root delegates, passes them with its parent callback to the controller and footer
 * frame singletons through Init, then loads the XAML and binds each frame to its view model.
 */
namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for WatermarkAddDialog.xaml
    /// </summary>
    public partial class WatermarkAddDialog : CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base.DialogBase
    {
        #region コンストラクタ

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public WatermarkAddDialog()
        {
            // ViewModel取得
            var viewModel = Common.ViewModels.Dialogs.WatermarkAddDialogViewModel.Instance;
            // These delegates are set before the Init calls below, which read DisplayUpdateEvent;
            // since the view model is a singleton, each new dialog replaces the previous dialog's
            // delegates.
            viewModel.DisplayUpdateEvent = new Common.Managers.DelegateEvent(viewModel.CalledDisplayUpdate);
            viewModel.RootEvent = new Common.Managers.DelegateEvent(viewModel.CalledRootEvent);
            this.DataContext = viewModel;

            // フレームのViewModelに親Controlイベントを設定
            Common.ViewModels.Frames.ControllerDialogFrameViewModel_WatermarkAdd.Instance.Init(viewModel.CalledParentEvent, viewModel.DisplayUpdateEvent, viewModel.CalledRootEvent);

            // フレームのViewModelに親Controlイベントを設定
            Common.ViewModels.Frames.FooterDialogFrameViewModel_Sub.Instance.Init(viewModel.CalledParentEvent, viewModel.DisplayUpdateEvent, viewModel.CalledRootEvent);

            InitializeComponent();

            // フレームにViewModel設定
            ControllerDialogFrame.DataContext = Common.ViewModels.Frames.ControllerDialogFrameViewModel_WatermarkAdd.Instance;
            FooterDialogFrame.DataContext = Common.ViewModels.Frames.FooterDialogFrameViewModel_Sub.Instance;
        }
        #endregion
    }
}
