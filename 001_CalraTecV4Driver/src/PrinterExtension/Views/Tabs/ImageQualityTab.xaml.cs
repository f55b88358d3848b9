/*
 * Builds the image-quality tab page, whose only bound area is the color-mode area. That area's
 * view model is given MainTabViewModel.CalledParentEvent as its callback, the same one MainTab
 * passes, rather than a callback from a view model of this tab. After loading the XAML, the page
 * gives the stacked areas a 2-unit top margin. Page_Loaded sets the static
 * DisplayUpdateManager.UpdateStatus flag to WAITING on each load.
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
    /// ImageQualityTab.xaml の相互作用ロジック
    /// </summary>
    public partial class ImageQualityTab : Page
    {
        #region コンストラクタ

        #region ImageQualityTab
        /// <summary>
        /// ImageQualityTab
        /// </summary>
        public ImageQualityTab()
        {
            // MainTabのViewModelのインスタンス取得
            MainTabViewModel mainTabViewModel = MainTabViewModel.Instance;
            // ColorModeAreaのViewModelをインスタンス生成(タブと別のViewModel)
            ColorModeAreaViewModel colorModeAreaViewModel = ColorModeAreaViewModel.Instance;
            //  外部からArea/Windowを実行するときに使用
            colorModeAreaViewModel.Init(new DelegateEvent(mainTabViewModel.CalledParentEvent));

            // LeftPanel, RightPanel and ColorModeArea are created by this call, so the margin
            // loops and the binding must follow it.
            InitializeComponent();

            //  Areaが重複したときのマージン調整
            Thickness margin = new Thickness(0, 2, 0, 0);
            // Any panel child that is not a Grid makes the cast throw InvalidCastException.
            foreach (var item in this.LeftPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }
            foreach (var item in this.RightPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }

            // DataContextにViewModelをセット
            ColorModeArea.DataContext = colorModeAreaViewModel;
        }
        #endregion

        #endregion

        #region イベント

        #region Page_Loaded
        /// <summary>
        /// Page_Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // DisplayUpdateStatus確認用のフラグをWAITINGに設定
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
        }
        #endregion

        #endregion

    }
}
