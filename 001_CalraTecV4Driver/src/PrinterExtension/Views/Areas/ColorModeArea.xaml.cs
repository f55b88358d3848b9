/*
 * Binds the ColorMode element in this Grid to a color mode view model, after connecting that view
 * model to the UserControlModels ColorMode entry and to the area view model's CalledParentEvent.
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
    /// ColorModeArea.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorModeArea : Grid
    {
        public ColorModeArea()
        {
			var models = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<ColorModeAreaViewModel>.Instance;
			var model = models.ColorMode;
			var viewModel = ViewModelBase<ColorModeViewModel>.Instance;
			viewModel.Init(areaViewModel.CalledParentEvent);
			viewModel.SetModel(model);

			this.InitializeComponent();
            // ColorMode is a named XAML element that InitializeComponent assigns, so its data
            // context can only be set after that call.
            this.ColorMode.DataContext = viewModel;
        }
    }
}
