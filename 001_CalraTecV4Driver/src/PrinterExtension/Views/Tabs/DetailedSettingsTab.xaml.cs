/*
 * Builds the detailed settings page. The constructor first initializes the other-settings area
 * view model with the tab view model's CalledParentEvent, then loads the XAML, spaces the panel
 * rows and binds that area. Every page load sets the shared DisplayUpdateManager status to
 * WAITING.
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
    /// DetailedSettingsTab.xaml の相互作用ロジック
    /// </summary>
    public partial class DetailedSettingsTab : Page
    {
        public DetailedSettingsTab()
        {
            Common.ViewModels.Tabs.DetailedSettingsTabViewModel viewModel = DetailedSettingsTabViewModel.Instance;
            Common.ViewModels.Areas.OtherSettingsAreaViewModel OtherSettingsAreaViewModel = OtherSettingsAreaViewModel.Instance;
            // Init runs before InitializeComponent, so the area view model is ready before the
            // XAML exists and before it becomes a DataContext.
            OtherSettingsAreaViewModel.Init(viewModel.CalledParentEvent);

            InitializeComponent();

            // マージン設定
            Thickness margin = new Thickness(0, 2, 0, 0);
            // Each child of both panels is cast to Grid, so a child of any other type throws
            // InvalidCastException; each child gets a top margin of 2 and no other margin.
            foreach (DependencyObject child in this.LeftPanel.Children)
            {
                ((Grid)child).Margin = margin;
            }
            foreach (DependencyObject child in this.RightPanel.Children)
            {
                ((Grid)child).Margin = margin;
            }

            // DataContexted
            this.OtherSettingsArea.DataContext = OtherSettingsAreaViewModel;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // 全体更新
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
        }
    }
}
