/*
 * Wires two controls, punch and punch position, each with its own view model fed from the matching
 * UserControlModels entry, and both given the same punch area CalledParentEvent. After the XAML
 * loads, the Punch and Position elements receive these view models as data contexts.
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
	/// PunchArea.xaml の相互作用ロジック
	/// </summary>
	public partial class PunchArea : Grid
	{
		public PunchArea()
		{
			var models = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<PunchAreaViewModel>.Instance;
			var punchModel = models.Punch;
			var punchViewModel = ViewModelBase<PunchViewModel>.Instance;
			punchViewModel.Init(areaViewModel.CalledParentEvent);
			punchViewModel.SetModel(punchModel);
			var punchPositionModel = models.PunchPosition;
			var punchPositionViewModel = ViewModelBase<PunchPositionViewModel>.Instance;
			// The position view model gets the same CalledParentEvent of the punch area view model
			// as the punch view model above.
			punchPositionViewModel.Init(areaViewModel.CalledParentEvent);
			punchPositionViewModel.SetModel(punchPositionModel);

			this.InitializeComponent(); // InitializeComponent호출시 Grid 초기화
            this.Punch.DataContext = punchViewModel;
			this.Position.DataContext = punchPositionViewModel;
		}
	}
}
