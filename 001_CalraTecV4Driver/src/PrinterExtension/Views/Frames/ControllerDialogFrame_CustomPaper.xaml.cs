/*
 * Code-behind for a Grid frame that loads its XAML layout, then binds one named area to a shared
 * view model instance.
 */
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
	/// <summary>
	/// ControllerDialogFrame_CustomPaper.xaml の相互作用ロジック
	/// </summary>
	public partial class ControllerDialogFrame_CustomPaper : Grid
	{
		public ControllerDialogFrame_CustomPaper()
		{
			InitializeComponent();

			// This must follow InitializeComponent, which creates the CustomPaperArea element.
			this.CustomPaperArea.DataContext = ViewModelBase<CustomPaperAreaViewModel>.Instance;
		}
	}
}
