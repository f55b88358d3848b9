/*
 * Wires the watermark-add dialog frame. The preview area and setting-name area view models both
 * receive the same three events: the frame view model's CalledParentEvent and DisplayUpdateEvent,
 * and the add dialog's CalledRootEvent. The two models become DataContext of their named areas
 * only after InitializeComponent has created those areas.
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
    /// ControllerDialogFrame_WatermarkAdd.xaml
    /// </summary>
    public partial class ControllerDialogFrame_WatermarkAdd : Grid
    {
        public ControllerDialogFrame_WatermarkAdd()
        {
            var rootViewModel = WatermarkAddDialogViewModel.Instance;
            var parentViewModel = ControllerDialogFrameViewModel_WatermarkAdd.Instance;

            var watermarkAddPreviewAreaViewModel = WatermarkAddPreviewAreaViewModel.Instance;
            // The arguments follow the order the other frames use: parent event, then display
            // update event, then root event.
            watermarkAddPreviewAreaViewModel.Init(parentViewModel.CalledParentEvent, parentViewModel.DisplayUpdateEvent, rootViewModel.CalledRootEvent);

            var watermarkAddSettingNameAreaViewModel = WatermarkAddSettingNameAreaViewModel.Instance;
            watermarkAddSettingNameAreaViewModel.Init(parentViewModel.CalledParentEvent, parentViewModel.DisplayUpdateEvent, rootViewModel.CalledRootEvent);

            InitializeComponent();

            this.WatermarkAddPreviewArea.DataContext = watermarkAddPreviewAreaViewModel;
            this.WatermarkAddSettingNameArea.DataContext = watermarkAddSettingNameAreaViewModel;
        }
    }
}
