/*
 * Builds the layout page's two-sided printing, booklet, N-up and print position areas. Each area
 * view model comes from its static Instance property and is initialized before the XAML loads.
 * After that, the panel rows get a small top margin and each area gets its DataContext, and each
 * page load sets the shared display update status.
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
    /// LayoutTab.xaml の相互作用ロジック
    /// </summary>
    public partial class LayoutTab : Page
    {
        public LayoutTab()
        {
            Common.ViewModels.Tabs.LayoutTabViewModel viewModel = LayoutTabViewModel.Instance;
            Common.ViewModels.Areas.TwoSidedPrintingAreaViewModel TwoSidedPrintingAreaViewModel = TwoSidedPrintingAreaViewModel.Instance;
            // All four areas receive the same CalledParentEvent from the tab view model, and every
            // Init call finishes before InitializeComponent builds the named areas.
            TwoSidedPrintingAreaViewModel.Init(viewModel.CalledParentEvent);
            Common.ViewModels.Areas.BookletAreaViewModel BookletAreaViewModel = BookletAreaViewModel.Instance;
            BookletAreaViewModel.Init(viewModel.CalledParentEvent);
            Common.ViewModels.Areas.NUpAreaViewModel NUpAreaViewModel = NUpAreaViewModel.Instance;
            NUpAreaViewModel.Init(viewModel.CalledParentEvent);
            Common.ViewModels.Areas.PrintPositionAreaViewModel PrintPositionAreaViewModel = PrintPositionAreaViewModel.Instance;
            PrintPositionAreaViewModel.Init(viewModel.CalledParentEvent);

            InitializeComponent();

            // マージン設定
            Thickness margin = new Thickness(0, 2, 0, 0);
            // The cast requires every child of LeftPanel and RightPanel to be a Grid; Thickness(0,
            // 2, 0, 0) puts 2 units above each child and nothing on the other sides.
            foreach (DependencyObject child in this.LeftPanel.Children)
            {
                ((Grid)child).Margin = margin;
            }
            foreach (DependencyObject child in this.RightPanel.Children)
            {
                ((Grid)child).Margin = margin;
            }

            // DataContextedR
            this.TwoSidedPrintingArea.DataContext = TwoSidedPrintingAreaViewModel;
            this.BookletArea.DataContext = BookletAreaViewModel;
            this.NUpArea.DataContext = NUpAreaViewModel;
            this.PrintPositionArea.DataContext = PrintPositionAreaViewModel;
        }

        /// <summary>
        /// Same handler as the other tabs: each Loaded event stores the GetBool form of WAITING in
        /// DisplayUpdateManager.UpdateStatus.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // 全体更新
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
        }
    }
}
