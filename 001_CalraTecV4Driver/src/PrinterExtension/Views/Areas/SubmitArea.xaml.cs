/*
 * Prepares the About, OK and Cancel view models the same way, each from its own entry in
 * UserControlModels and all with the submit area's CalledParentEvent, then loads the XAML and
 * gives each matching element its view model as data context.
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
	/// SubmitArea.xaml の相互作用ロジック
	/// </summary>
	public partial class SubmitArea : Grid
	{
		public SubmitArea()
		{
			// Here the UserControlModels instance is named model, not models; it supplies the
			// About, Ok and Cancel entries read below.
			var model = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<SubmitAreaViewModel>.Instance;
			var aboutModel = model.About;
			var aboutViewModel = ViewModelBase<AboutViewModel>.Instance;
			aboutViewModel.Init(areaViewModel.CalledParentEvent);
			aboutViewModel.SetModel(aboutModel);
			var okModel = model.Ok;
			var okViewModel = ViewModelBase<OkViewModel>.Instance;
			okViewModel.Init(areaViewModel.CalledParentEvent);
			okViewModel.SetModel(okModel);
			var cancelModel = model.Cancel;
			var cancelViewModel = ViewModelBase<CancelViewModel>.Instance;
			cancelViewModel.Init(areaViewModel.CalledParentEvent);
			cancelViewModel.SetModel(cancelModel);

			this.InitializeComponent();
			this.About.DataContext = aboutViewModel;
			this.Ok.DataContext = okViewModel;
			this.Cancel.DataContext = cancelViewModel;
		}
	}
}
