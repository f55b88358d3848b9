/*
 * Wires the OK and Cancel controls of the sub dialog's submit area, in the same way as the dialog
 * submit area. The _Dialog_Sub view models take CalledParentEvent, DisplayUpdateEvent and
 * RootEvent from SubmitAreaViewModel_Dialog_Sub. Their models come from Ok_Dialog_Sub and
 * Cancel_Dialog_Sub rather than from the dialog's own Ok and Cancel models.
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
    /// SubmitArea_Dialog_Sub.xaml の相互作用ロジック
    /// </summary>
    public partial class SubmitArea_Dialog_Sub : Grid
    {
        public SubmitArea_Dialog_Sub()
        {
            // Model
            var uiCM = UserControlModels.Instance;
            var arVM = SubmitAreaViewModel_Dialog_Sub.Instance;

            // ViewModel情報設定
            var ok = uiCM.Ok_Dialog_Sub;
            var okVM = OkViewModel_Dialog_Sub.Instance;
            okVM.Init(arVM.CalledParentEvent, arVM.DisplayUpdateEvent, arVM.RootEvent);
            okVM.SetModel(ok);

            // ViewModel情報設定
            var cancel = uiCM.Cancel_Dialog_Sub;
            var cancelVM = CancelViewModel_Dialog_Sub.Instance;
            cancelVM.Init(arVM.CalledParentEvent, arVM.DisplayUpdateEvent, arVM.RootEvent);
            cancelVM.SetModel(cancel);

            // Ok and Cancel are assigned by InitializeComponent, so the DataContext lines must
            // come after it.
            this.InitializeComponent();

            // データコンテキストの設定
            Ok.DataContext = okVM;
            Cancel.DataContext = cancelVM;
        }
    }
}
