/*
 * Code-behind for a Grid frame that loads its XAML layout, then points four named child elements
 * at shared view model instances: two areas and two dialog tabs.
 */
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Tabs;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
	/// <summary>
	/// ControllerDialogFrame_PrintPosition.xaml の相互作用ロジック
	/// </summary>
	public partial class ControllerDialogFrame_PrintPosition : Grid
	{
		public ControllerDialogFrame_PrintPosition()
		{
			InitializeComponent();

			// These assignments run after InitializeComponent, which creates the named elements
			// they set.
			this.PrintPositionKindArea.DataContext = ViewModelBase<PrintPositionKindAreaViewModel>.Instance;
			this.MarginShiftArea.DataContext = ViewModelBase<MarginShiftAreaViewModel>.Instance;
			this.MarginShiftTab.DataContext = ViewModelBase<MarginShiftTabViewModel_Dialog>.Instance;
			this.CustomTab.DataContext = ViewModelBase<CustomTabViewModel_Dialog>.Instance;
		}
	}
}
