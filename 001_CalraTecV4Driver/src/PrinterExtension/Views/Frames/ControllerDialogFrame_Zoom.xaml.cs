/*
 * Loads the zoom controller dialog frame and binds its single named area, ZoomSettingsArea, to the
 * static Instance of the zoom settings area view model, with no Init call here.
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
    /// ControllerDialogFrame_Zoom.xaml
    /// </summary>
    public partial class ControllerDialogFrame_Zoom : Grid
    {
        public ControllerDialogFrame_Zoom()
        {
            InitializeComponent();
            
            this.ZoomSettingsArea.DataContext = ZoomSettingsAreaViewModel.Instance;
        }
    }
}
