/*
 * Sets up the main N-up area grid with a single control. The N-up view model gets the N-up area
 * view model's CalledParentEvent and the N-up model, and is then bound as the DataContext of the
 * NUp element.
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
    /// NUpArea_Main.xaml の相互作用ロジック
    /// </summary>
    public partial class NUpArea_Main : Grid
    {
        public NUpArea_Main()
        {
            // Model
            var uiCM = UserControlModels.Instance;
            var arVM = NUpAreaViewModel.Instance;

            // ViewModel情報設定
            var nup = uiCM.NUp;
            var nupVM = NUpViewModel.Instance;
            nupVM.Init(arVM.CalledParentEvent);
            nupVM.SetModel(nup);

            // NUp exists only after this call, so the DataContext assignment has to come after it.
            this.InitializeComponent();

            // Set the DataContext
            NUp.DataContext = nupVM;
        }
    }
}
