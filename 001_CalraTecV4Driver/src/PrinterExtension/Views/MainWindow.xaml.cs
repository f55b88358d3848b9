/*
 * Builds the main window around the shared MainWindowViewModel. It routes EventManager callbacks
 * and each frame view model's parent events to that view model, and forwards window closing to the
 * current release or debug manager.
 */
using System.ComponentModel;
using System.Windows.Data;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.ReleaseDebug;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.PrinterExtension.Helpers;

namespace CalraTec.V4Driver.PrinterExtension.Views
{
    public partial class MainWindow
    {
        /// <summary>
        /// The frame view models are initialised before InitializeComponent, but their DataContexts
        /// are set after it. The frame fields are assigned only when InitializeComponent connects
        /// the XAML elements, so they are null before then.
        /// </summary>
        public MainWindow()
        {
            MainWindowViewModel viewModel = ViewModelBase<MainWindowViewModel>.Instance;
            DataContext = viewModel;
            // The window closes when the view model's CloseWindow turns true (Cancel, or OK in
            // release mode).
            SetBinding(WindowBehavior.CloseWindowProperty, new Binding(nameof(viewModel.CloseWindow)));

            // Display updates and root events raised through the EventManager singleton reach the
            // view model through these delegates.
            CalraTec.V4Driver.Common.Managers.EventManager eventManager = SingletonManagerBase<CalraTec.V4Driver.Common.Managers.EventManager>.Instance;
            eventManager.DisplayUpdate = new DelegateEvent(viewModel.CalledDisplayUpdate);
            eventManager.RootEvent = new DelegateEvent(viewModel.CalledRootEvent);

            NavigationFrameViewModel navigationFrameViewModel = ViewModelBase<NavigationFrameViewModel>.Instance;
            navigationFrameViewModel.Init(new DelegateEvent(viewModel.CalledParentEvent), null, null);
            CommonFrameViewModel commonFrameViewModel = ViewModelBase<CommonFrameViewModel>.Instance;
            commonFrameViewModel.Init(new DelegateEvent(viewModel.CalledParentEvent), null, null);
            ControllerFrameViewModel controllerFrameViewModel = ViewModelBase<ControllerFrameViewModel>.Instance;
            controllerFrameViewModel.Init(new DelegateEvent(viewModel.CalledParentEvent), null, null);
            MimicFrameViewModel mimicFrameViewModel = ViewModelBase<MimicFrameViewModel>.Instance;
            mimicFrameViewModel.Init(new DelegateEvent(viewModel.CalledParentEvent), null, null);
            PrivateFrameViewModel privateFrameViewModel = ViewModelBase<PrivateFrameViewModel>.Instance;
            privateFrameViewModel.Init(new DelegateEvent(viewModel.CalledParentEvent), null, null);

            InitializeComponent();

            // Uses the family name of System.Drawing's default system font as the window's WPF
            // font.
            string fontFamilyName = System.Drawing.SystemFonts.DefaultFont.FontFamily.Name;
            FontFamily = new System.Windows.Media.FontFamily(fontFamilyName);

            NavigationFrame.DataContext = navigationFrameViewModel;
            CommonFrame.DataContext = commonFrameViewModel;
            ControllerFrame.DataContext = controllerFrameViewModel;
            MimicFrame.DataContext = mimicFrameViewModel;
            PrivateFrame.DataContext = privateFrameViewModel;
        }

        /// <summary>
        /// Delegates to whichever manager App installed in SwitchManager, debug or release, which
        /// is set before the window opens.
        /// </summary>
        private void WindowClosing(object sender, CancelEventArgs e)
        {
            SwitchManager.ReleaseDebugManager.WindowClosing();
        }
    }
}
