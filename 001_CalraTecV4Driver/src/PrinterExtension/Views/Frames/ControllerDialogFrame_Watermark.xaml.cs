/*
 * Loads the watermark controller dialog frame and binds its preview and preset areas straight to
 * the static Instance of their view models. Unlike most sibling frames, this constructor makes no
 * Init call, so it passes no events to these areas.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// ControllerDialogFrame_Watermark.xaml
    /// </summary>
    public partial class ControllerDialogFrame_Watermark : Grid
    {
        public ControllerDialogFrame_Watermark()
        {
            InitializeComponent();
            
            this.WatermarkPreviewArea.DataContext = WatermarkPreviewAreaViewModel.Instance;
            this.WatermarkPresetArea.DataContext = WatermarkPresetAreaViewModel.Instance;
        }
    }
}
