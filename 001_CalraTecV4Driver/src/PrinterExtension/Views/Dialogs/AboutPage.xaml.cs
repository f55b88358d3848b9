/*
 * Builds the about dialog. The dialog view model becomes the window's data context, and the OK
 * button gets its own view model, set up from the shared OK button model and wired back to the
 * dialog.
 */
using System.Windows.Controls;

// Common
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    // Extension of Window
    public partial class AboutPage : Dialogs.Base.DialogBase
    {
        public AboutPage()
        {
			Common.Models.UserControlModels	userControlModels	= SingletonModelBase<Common.Models.UserControlModels>.Instance;
            AboutPageViewModel		viewModel						= ViewModelBase<AboutPageViewModel>.Instance;
			this.DataContext										= viewModel;

			ShButtonNoMarginModel		shButtonNoMarginModel		= userControlModels.Ok;

			OkViewModel_Dialog		shButtonNoMarginViewModel		= ViewModelBase<OkViewModel_Dialog>.Instance;
			// Only the parent callback is supplied; the other two callback slots are left null.
			shButtonNoMarginViewModel.Init(viewModel.CalledParentEvent, null, null);

			shButtonNoMarginViewModel.SetModel(shButtonNoMarginModel);

			InitializeComponent();
			this.Ok.DataContext = shButtonNoMarginViewModel;
        }
    }
}
