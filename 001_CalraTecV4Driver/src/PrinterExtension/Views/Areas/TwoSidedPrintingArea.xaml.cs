/*
 * Connects the two-sided printing view model to the TwoSidedPrinting model and to the area view
 * model's CalledParentEvent, then makes it the TwoSidedPrinting element's data context once
 * InitializeComponent has created that element.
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
    /// TwoSidedPrintingArea.xaml の相互作用ロジック
    /// </summary>
    public partial class TwoSidedPrintingArea : Grid
    {
        public TwoSidedPrintingArea()
        {
			var models = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<TwoSidedPrintingAreaViewModel>.Instance;
			var model = models.TwoSidedPrinting;
			var viewModel = ViewModelBase<TwoSidedPrintingViewModel>.Instance;
			viewModel.Init(areaViewModel.CalledParentEvent);
			// As in the other areas, SetModel comes after Init, so the event is given before the
			// model.
			viewModel.SetModel(model);

			this.InitializeComponent();
            this.TwoSidedPrinting.DataContext = viewModel;
        }
    }
}
