/*
 * Builds the layout grid of the N-up area from five control view models: N-up, order, frame
 * border, except-first and magnification. Each one is paired with its model from
 * UserControlModels.Instance. Each view model first gets the N-up area view model's
 * CalledParentEvent through Init, then its model through SetModel, and all of this happens before
 * the XAML loads. After InitializeComponent has run, each named control gets its view model as its
 * DataContext.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Controls;

using CalraTec.V4Driver.PrinterExtension.Views.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// NUpArea_Layout.xaml の相互作用ロジック
    /// </summary>
    public partial class NUpArea_Layout : Grid
    {
        public NUpArea_Layout()
        {
            // Model
            var uiCM = UserControlModels.Instance;
            var arVM = NUpAreaViewModel.Instance;

            // ViewModel情報設定
            var nup = uiCM.NUp;
            var nupVM = NUpViewModel.Instance;
            // The same CalledParentEvent from the area view model is handed to all five view
            // models set up here.
            nupVM.Init(arVM.CalledParentEvent);
            nupVM.SetModel(nup);

            // ViewModel情報設定
            var nupOrder = uiCM.NUpOrder;
            var nupOrderVM = NUpOrderViewModel.Instance;
            nupOrderVM.Init(arVM.CalledParentEvent);
            nupOrderVM.SetModel(nupOrder);

            // ViewModel情報設定
            var frameBorder = uiCM.FrameBorder;
            var frameBorderVM = FrameBorderViewModel.Instance;
            frameBorderVM.Init(arVM.CalledParentEvent);
            frameBorderVM.SetModel(frameBorder);

            // ViewModel情報設定
            var exceptFirst = uiCM.ExceptFirst;
            var exceptFirstVM = ExceptFirstViewModel.Instance;
            exceptFirstVM.Init(arVM.CalledParentEvent);
            exceptFirstVM.SetModel(exceptFirst);

            // ViewModel情報設定
            var magnification = uiCM.Magnification;
            var magnificationVM = MagnificationViewModel.Instance;
            magnificationVM.Init(arVM.CalledParentEvent);
            magnificationVM.SetModel(magnification);

            // The named elements NUp, NUpOrder, FrameBorder, ExceptFirst and Magnification are
            // only assigned inside InitializeComponent, so the DataContext lines must follow this
            // call or they would hit null.
            this.InitializeComponent();

            // データコンテキストの設定
            NUp.DataContext = nupVM;
            NUpOrder.DataContext = nupOrderVM;
            FrameBorder.DataContext = frameBorderVM;
            ExceptFirst.DataContext = exceptFirstVM;
            Magnification.DataContext = magnificationVM;
        }
    }
}
