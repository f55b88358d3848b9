/*
 * Sets up the navigation area. Its view model is initialised with the navigation frame view
 * model's parent callback, with the other slots null. After InitializeComponent, it becomes the
 * data context of the named NavigationArea element.
 */
using System.Windows.Controls;

// Common
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    public partial class NavigationFrame : Grid
    {
        public NavigationFrame()
        {
			NavigationFrameViewModel viewModel			= ViewModelBase<NavigationFrameViewModel>.Instance;

			NavigationAreaViewModel navigationAreaViewModel	= ViewModelBase<NavigationAreaViewModel>.Instance;
			navigationAreaViewModel.Init(viewModel.CalledParentEvent, null, null);

			InitializeComponent();

			this.NavigationArea.DataContext				= navigationAreaViewModel;
		}
    }
}
