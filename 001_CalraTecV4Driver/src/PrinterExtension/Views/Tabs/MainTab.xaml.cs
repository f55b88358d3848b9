/*
 * Builds the main tab page. It fetches ten area view models and gives each a DelegateEvent over
 * MainTabViewModel.CalledParentEvent, which lets an area call back into the tab's view model. It
 * then loads the XAML, spaces the stacked areas and binds each area to its view model. The staple
 * and color-mode view models are also initialized by FinishingTab and ImageQualityTab.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Tabs;
using CalraTec.V4Driver.PrinterExtension.Views.Areas;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Tabs
{
    /// <summary>
    /// MainTab.xaml の相互作用ロジック
    /// </summary>
    public partial class MainTab : Page
    {
        #region コンストラクタ

        #region MainTab
        /// <summary>
        /// MainTab
        /// </summary>
        public MainTab()
        {
            // MainTabのViewModelのインスタンス取得
            MainTabViewModel mainTabViewModel = MainTabViewModel.Instance;
            // CopiesAreaのViewModelをインスタンス生成(タブと別のViewModel)
            CopiesAreaViewModel copiesAreaViewModel = CopiesAreaViewModel.Instance;
            // Each Init call gets its own DelegateEvent, but all ten wrap the same
            // CalledParentEvent method of the single mainTabViewModel fetched above.
            copiesAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // OriginalSizeAreaのViewModelをインスタンス生成(タブと別のViewModel)
            OriginalSizeAreaViewModel originalSizeAreaViewModel = OriginalSizeAreaViewModel.Instance;
            originalSizeAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // OutputSizeAreaのViewModelをインスタンス生成(タブと別のViewModel)
            OutputSizeAreaViewModel outputSizeAreaViewModel = OutputSizeAreaViewModel.Instance;
            outputSizeAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // OrientationAreaのViewModelをインスタンス生成(タブと別のViewModel)
            OrientationAreaViewModel orientationAreaViewModel = OrientationAreaViewModel.Instance;
            orientationAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // ZoomAreaのViewModelをインスタンス生成(タブと別のViewModel)
            ZoomAreaViewModel zoomAreaViewModel = ZoomAreaViewModel.Instance;
            zoomAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // TwoSidedPrintingAreaのViewModelをインスタンス生成(タブと別のViewModel)
            TwoSidedPrintingAreaViewModel twoSidedPrintingAreaViewModel = TwoSidedPrintingAreaViewModel.Instance;
            twoSidedPrintingAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // NUpAreaのViewModelをインスタンス生成(タブと別のViewModel)
            NUpAreaViewModel nUpAreaViewModel = NUpAreaViewModel.Instance;
            nUpAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // StapleAreaのViewModelをインスタンス生成(タブと別のViewModel)
            StapleAreaViewModel stapleAreaViewModel = StapleAreaViewModel.Instance;
            // FinishingTab also calls Init on StapleAreaViewModel.Instance, passing
            // FinishingTabViewModel's callback instead of this one.
            stapleAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // DocumentFilingAreaのViewModelをインスタンス生成(タブと別のViewModel)
            DocumentFilingAreaViewModel docuemntFilingAreaViewModel = DocumentFilingAreaViewModel.Instance;
            docuemntFilingAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));
            // ColorModeAreaのViewModelをインスタンス生成(タブと別のViewModel)
            ColorModeAreaViewModel colorModeAreaViewModel = ColorModeAreaViewModel.Instance;
            // ImageQualityTab calls Init on the color-mode view model too, passing this same
            // MainTabViewModel callback.
            colorModeAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));

            // Every Init call comes before this line and every DataContext assignment after it,
            // because the named areas and panels used below exist only once InitializeComponent
            // has built them.
            InitializeComponent();

            //  Areaが重複したときのマージン調整
            Thickness margin = new Thickness(0, 2, 0, 0);
            // Each panel child is cast to Grid, so a child of another type throws. The margin is 2
            // units on top and 0 on the other sides, overriding any margin set in XAML.
            foreach (var item in this.LeftPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }
            foreach (var item in this.RightPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }

            // DataContextにViewModelをセット
            CopiesArea.DataContext = copiesAreaViewModel;
            // Each area is bound to the view model that was initialized for it above, so no area
            // is bound to a view model that lacks its callback.
            OriginalSizeArea.DataContext = originalSizeAreaViewModel;
            OutputSizeArea.DataContext = outputSizeAreaViewModel;
            OrientationArea.DataContext = orientationAreaViewModel;
            ZoomArea.DataContext = zoomAreaViewModel;
            TwoSidedPrintingArea.DataContext = twoSidedPrintingAreaViewModel;
            NUpArea.DataContext = nUpAreaViewModel;
            StapleArea.DataContext = stapleAreaViewModel;
            DocumentFilingArea.DataContext = docuemntFilingAreaViewModel;
            ColorModeArea.DataContext = colorModeAreaViewModel;
        }
        #endregion

        #endregion
    }
}
