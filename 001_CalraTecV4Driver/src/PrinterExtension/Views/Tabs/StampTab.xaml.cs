/*
 * Builds the stamp tab page. It fetches the stamp area view model, gives it a DelegateEvent over
 * StampTabViewModel.CalledParentEvent, loads the XAML, sets a 2-unit top margin on the stacked
 * areas and binds the stamp area. Page_Loaded sets the static DisplayUpdateManager.UpdateStatus
 * flag to WAITING each time the page loads, as FinishingTab and ImageQualityTab also do.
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
    /// StampTab.xaml の相互作用ロジック
    /// </summary>
    public partial class StampTab : Page
    {
        #region コンストラクタ

        #region StampTab
        /// <summary>
        /// StampTab
        /// </summary>
        public StampTab()
        {
            // StampTabのViewModelのインスタンス取得
            StampTabViewModel stampTabViewModel = StampTabViewModel.Instance;
            // StampAreaのViewModelをインスタンス生成(タブと別のViewModel)
            StampAreaViewModel stampAreaViewModel = StampAreaViewModel.Instance;
            //  外部からArea/Windowを実行するときに使用
            stampAreaViewModel.Init(new DelegateEvent(stampTabViewModel.CalledParentEvent));

            // StampArea and both panels are created by this call, so the Init call can come before
            // it but the margin loops and the binding must come after.
            InitializeComponent();

            //  Areaが重複したときのマージン調整
            Thickness margin = new Thickness(0, 2, 0, 0);
            // A panel child that is not a Grid makes the cast throw InvalidCastException.
            foreach (var item in this.LeftPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }
            foreach (var item in this.RightPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }

            // DataContextにViewModelをセット
            StampArea.DataContext = stampAreaViewModel;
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
