/*
 * Sets up the print position view model from the PrintPosition model and the area view model's
 * CalledParentEvent, then loads the XAML and makes that view model the data context of the
 * PrintPosition element.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// PrintPositionArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintPositionArea : Grid
    {
        public PrintPositionArea()
        {
			var models = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<PrintPositionAreaViewModel>.Instance;
			var model = models.PrintPosition;
			var viewModel = ViewModelBase<PrintPositionViewModel>.Instance;
			// Init receives the area's event before SetModel supplies the model, the same order
			// every area here uses.
			viewModel.Init(areaViewModel.CalledParentEvent);
			viewModel.SetModel(model);

            this.InitializeComponent();
            this.PrintPosition.DataContext = viewModel;
        }
    }
}
