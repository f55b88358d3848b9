/*
 * Follows the punch area's pattern for stapling: the staple and staple position view models are
 * each given their UserControlModels entry and the staple area's CalledParentEvent, then bound to
 * the Staple and Position elements once InitializeComponent has created them.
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
	/// StapleArea.xaml の相互作用ロジック
	/// </summary>
	public partial class StapleArea : Grid
	{
		public StapleArea()
		{
			var models = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<StapleAreaViewModel>.Instance;
			var stapleModel = models.Staple;
			var stapleViewModel = ViewModelBase<StapleViewModel>.Instance;
			stapleViewModel.Init(areaViewModel.CalledParentEvent);
			stapleViewModel.SetModel(stapleModel);
			var staplePositionModel = models.StaplePosition;
			var staplePositionViewModel = ViewModelBase<StaplePositionViewModel>.Instance;
			// The position view model shares the staple area's event with the staple view model
			// instead of having one of its own.
			staplePositionViewModel.Init(areaViewModel.CalledParentEvent);
			staplePositionViewModel.SetModel(staplePositionModel);

			this.InitializeComponent();
			this.Staple.DataContext = stapleViewModel;
			this.Position.DataContext = staplePositionViewModel;
		}
	}
}
