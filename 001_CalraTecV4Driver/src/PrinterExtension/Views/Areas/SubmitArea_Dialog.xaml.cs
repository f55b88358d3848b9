/*
 * Wires the OK and Cancel controls of the dialog's submit area. Each view model's Init gets three
 * events from the dialog submit area view model, in this order: CalledParentEvent,
 * DisplayUpdateEvent and RootEvent. SetModel then hands it the dialog's own Ok_Dialog or
 * Cancel_Dialog model, and both are bound once the XAML has loaded.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// SubmitArea_Dialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SubmitArea_Dialog : Grid
    {
        public SubmitArea_Dialog()
        {
            // Model
            var uiCM = UserControlModels.Instance;
            var arVM = SubmitAreaViewModel_Dialog.Instance;

            // ViewModel情報設定
            var ok = uiCM.Ok_Dialog;
            var okVM = OkViewModel_Dialog.Instance;
            okVM.Init(arVM.CalledParentEvent, arVM.DisplayUpdateEvent, arVM.RootEvent);
            okVM.SetModel(ok);

            // ViewModel情報設定
            var cancel = uiCM.Cancel_Dialog;
            var cancelVM = CancelViewModel_Dialog.Instance;
            cancelVM.Init(arVM.CalledParentEvent, arVM.DisplayUpdateEvent, arVM.RootEvent);
            cancelVM.SetModel(cancel);

            // Ok and Cancel only exist after this call, so their DataContext is set afterwards.
            this.InitializeComponent();

            // データコンテキストの設定
            Ok.DataContext = okVM;
            Cancel.DataContext = cancelVM;
        }
    }
}
