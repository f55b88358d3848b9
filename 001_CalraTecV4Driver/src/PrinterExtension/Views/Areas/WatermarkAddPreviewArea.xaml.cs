/*
 * Reads UserControlModels.Instance and WatermarkAddPreviewAreaViewModel.Instance, discards both
 * results, and then loads the watermark preview area XAML without setting any DataContext here.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;

using CalraTec.V4Driver.PrinterExtension.Views.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// WatermarkAddPreviewArea.xaml の相互作用ロジック
    /// </summary>
    public partial class WatermarkAddPreviewArea : Grid
    {
        public WatermarkAddPreviewArea()
        {
            // Model
            _ = UserControlModels.Instance;
            _ = WatermarkAddPreviewAreaViewModel.Instance;

            this.InitializeComponent();
        }
    }
}
