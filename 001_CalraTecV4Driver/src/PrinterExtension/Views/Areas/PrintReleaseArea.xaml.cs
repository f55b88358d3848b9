/*
 * Sets up the print release area. The print release view model gets the area view model's
 * CalledParentEvent and the PrintRelease model from UserControlModels.Instance, and is then bound
 * to the PrintRelease element.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Controls;

using CalraTec.V4Driver.PrinterExtension.Views.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// PrintReleaseArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintReleaseArea : Grid
    {
        public PrintReleaseArea()
        {
            // Model
            var uiCM = UserControlModels.Instance;
            var arVM = PrintReleaseAreaViewModel.Instance;

            // ViewModel情報設定
            var pr = uiCM.PrintRelease;
            var prVM = PrintReleaseViewModel.Instance;
            prVM.Init(arVM.CalledParentEvent);
            prVM.SetModel(pr);

            // The PrintRelease element is created by this call, so binding it has to wait until
            // afterwards.
            this.InitializeComponent();

            // データコンテキストの設定
            PrintRelease.DataContext = prVM;
        }
    }
}
