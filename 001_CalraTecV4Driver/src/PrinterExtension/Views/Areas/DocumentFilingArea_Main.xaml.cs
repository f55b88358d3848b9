using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// DocumentFilingArea_Main.xaml の相互作用ロジック
    /// </summary>
    public partial class DocumentFilingArea_Main : Grid
    {
        /// <summary>
        /// The controls report to DocumentFilingAreaViewModel, which the tab has initialised before
        /// building this area. Both document filing areas share these view model instances.
        /// </summary>
        public DocumentFilingArea_Main()
        {
            var model = SingletonModelBase<UserControlModels>.Instance;
            var areaViewModel = ViewModelBase<DocumentFilingAreaViewModel>.Instance;

            // 文書管理
            var documentFilingViewModel = ViewModelBase<DocumentFilingViewModel>.Instance;
            documentFilingViewModel.Init(areaViewModel.CalledParentEvent);
            documentFilingViewModel.SetModel(model.DocumentFiling);

            // PINコード: the string model first, then the check-box model.
            var pinCodeViewModel = ViewModelBase<PinCodeViewModel>.Instance;
            pinCodeViewModel.Init(areaViewModel.CalledParentEvent);
            pinCodeViewModel.SetModel(model.PinCodeString, model.PinCode);

            // The named controls exist only after InitializeComponent.
            this.InitializeComponent();
            this.DocumentFiling.DataContext = documentFilingViewModel;
            this.PinCode.DataContext = pinCodeViewModel;
        }
    }
}
