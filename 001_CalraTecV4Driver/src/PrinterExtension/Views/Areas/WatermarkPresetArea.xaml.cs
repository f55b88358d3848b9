/*
 * Binds five named watermark elements (preset, add, delete, preset name and first page only), each
 * to its own view model Instance, after InitializeComponent has created them; none of these view
 * models is given a model or parent event here.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
	/// <summary>
	/// WatermarkPresetArea.xaml の相互作用ロジック
	/// </summary>
	public partial class WatermarkPresetArea : Grid
	{
		public WatermarkPresetArea()
		{
			this.InitializeComponent();
			this.WatermarkPreset.DataContext = ViewModelBase<WatermarkPresetViewModel>.Instance;
			this.WatermarkAdd.DataContext = ViewModelBase<WatermarkAddViewModel>.Instance;
			this.WatermarkDelete.DataContext = ViewModelBase<WatermarkDeleteViewModel>.Instance;
			this.WatermarkPresetName.DataContext = ViewModelBase<WatermarkPresetNameViewModel>.Instance;
			this.WatermarkFirstPageOnly.DataContext = ViewModelBase<WatermarkFirstPageOnlyViewModel>.Instance;
		}
	}
}
