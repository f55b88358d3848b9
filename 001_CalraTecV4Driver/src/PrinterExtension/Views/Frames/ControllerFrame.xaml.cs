/*
 * Builds the tab area of the settings window. The controller frame view model is handed every
 * named tab frame so it holds a reference to each, and only the main tab is populated now. The
 * main tab's view model is initialised with the parent callback and bound to the main tab frame. A
 * new MainTab page, bound to the same view model, is then navigated into that frame.
 */
using System.Windows.Controls;

// Common
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.ViewModels.Tabs;

// TabViews
using CalraTec.V4Driver.PrinterExtension.Views.Tabs;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    public partial class ControllerFrame : Grid
    {
		// Memo: this method has initial settings
		/*
		 * First, set ControllerFrame for child element.
		 * Second, set MainTabFrame for child element.
		*/
        public ControllerFrame()
        {
			ControllerFrameViewModel viewModel			= ViewModelBase<ControllerFrameViewModel>.Instance;

            InitializeComponent();

			// These references are taken after InitializeComponent, because the named frames are
			// null before it runs.
			viewModel.MainTabFrame			= this.MainTabFrame;
			viewModel.PaperSourceTabFrame	= this.PaperSourceTabFrame	;
			viewModel.FinishingTabFrame		= this.FinishingTabFrame	;
			viewModel.LayoutTabFrame		= this.LayoutTabFrame		;
			viewModel.JobHandlingTabFrame	= this.JobHandlingTabFrame	;
			viewModel.InsertsTabFrame		= this.InsertsTabFrame		;
			viewModel.StampTabFrame			= this.StampTabFrame		;
			viewModel.ImageQualityTabFrame	= this.ImageQualityTabFrame	;
			viewModel.DetailedSettingTabFrame = this.DetailedSettingTabFrame;

			MainTabViewModel mainTabViewModel			= ViewModelBase<MainTabViewModel>.Instance;
			mainTabViewModel.Init(viewModel.CalledParentEvent, null, null);

			this.MainTabFrame.DataContext			= mainTabViewModel;
			MainTab mainTab							= new MainTab();
			mainTab.DataContext						= mainTabViewModel;
			viewModel.MainTabFrame.Navigate(mainTab);
		}
    }
}
