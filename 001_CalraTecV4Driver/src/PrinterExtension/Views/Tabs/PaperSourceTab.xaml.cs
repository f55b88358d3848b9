/*
 * Builds the paper source page's output size, paper tray, paper type and paper type note areas.
 * Each area view model comes from its static Instance property and is initialized with the tab
 * view model's CalledParentEvent before the XAML loads. Afterwards the panel rows get their top
 * margin and each area gets its DataContext. Loading the page stores WAITING's GetBool value in
 * DisplayUpdateManager.UpdateStatus.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Tabs;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace CalraTec.V4Driver.PrinterExtension.Views.Tabs
{
    /// <summary>
    /// PaperSourceTab.xaml の相互作用ロジック
    /// </summary>
    public partial class PaperSourceTab : Page
    {
        public PaperSourceTab()
        {
            Common.ViewModels.Tabs.PaperSourceTabViewModel viewModel = PaperSourceTabViewModel.Instance;
            Common.ViewModels.Areas.OutputSizeAreaViewModel OutputSizeAreaViewModel = OutputSizeAreaViewModel.Instance;
            // The Init calls follow the same order as the later DataContext assignments, and every
            // area shares the one CalledParentEvent from PaperSourceTabViewModel.
            OutputSizeAreaViewModel.Init(viewModel.CalledParentEvent);
            Common.ViewModels.Areas.PaperTrayAreaViewModel PaperTrayAreaViewModel = PaperTrayAreaViewModel.Instance;
            PaperTrayAreaViewModel.Init(viewModel.CalledParentEvent);
            Common.ViewModels.Areas.PaperTypeAreaViewModel PaperTypeAreaViewModel = PaperTypeAreaViewModel.Instance;
            PaperTypeAreaViewModel.Init(viewModel.CalledParentEvent);
            Common.ViewModels.Areas.PaperTypeNoteAreaViewModel PaperTypeNoteAreaViewModel = PaperTypeNoteAreaViewModel.Instance;
            PaperTypeNoteAreaViewModel.Init(viewModel.CalledParentEvent);

            InitializeComponent();

            // マージン設定
            Thickness margin = new Thickness(0, 2, 0, 0);
            // Every child must be a Grid or the cast throws InvalidCastException; each child gets
            // a top margin of 2 and zero on the other sides.
            foreach (DependencyObject child in this.LeftPanel.Children)
            {
                ((Grid)child).Margin = margin;
            }
            foreach (DependencyObject child in this.RightPanel.Children)
            {
                ((Grid)child).Margin = margin;
            }

            // DataContextedR
            this.OutputSizeArea.DataContext = OutputSizeAreaViewModel;
            // DataContext is set only after InitializeComponent, when the named area elements
            // exist.
            this.PaperTrayArea.DataContext = PaperTrayAreaViewModel;
            this.PaperTypeArea.DataContext = PaperTypeAreaViewModel;
            this.PaperTypeNoteArea.DataContext = PaperTypeNoteAreaViewModel;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // 全体更新
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
        }
    }
}
