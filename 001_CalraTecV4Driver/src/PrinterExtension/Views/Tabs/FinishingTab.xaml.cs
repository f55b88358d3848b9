/*
 * Builds the finishing tab page. It fetches the staple, punch and offset area view models and
 * gives each a DelegateEvent that wraps FinishingTabViewModel.CalledParentEvent. It then loads the
 * XAML, spaces the stacked areas and binds each area to its view model. Page_Loaded sets the
 * static DisplayUpdateManager.UpdateStatus flag to the WAITING value each time the page loads.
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
    ///  FinishingTab.xaml の相互作用ロジック
    /// </summary>
    public partial class FinishingTab : Page
    {
        #region コンストラクタ

        #region FinishingTab
        /// <summary>
        /// FinishingTab
        /// </summary>
        public FinishingTab()
        {
            // FinishingTabのViewModelのインスタンス取得
            FinishingTabViewModel finishingTabViewModel = FinishingTabViewModel.Instance;
            // StapleAreaのViewModelをインスタンス生成(タブと別のViewModel)
            StapleAreaViewModel stapleAreaViewModel = StapleAreaViewModel.Instance;
            //  外部からArea/Windowを実行するときに使用
            stapleAreaViewModel.Init(new DelegateEvent(finishingTabViewModel.CalledParentEvent));
            // PunchAreaのViewModelをインスタンス生成(タブと別のViewModel)
            PunchAreaViewModel punchAreaViewModel = PunchAreaViewModel.Instance;
            //  外部からArea/Windowを実行するときに使用
            punchAreaViewModel.Init(new DelegateEvent(finishingTabViewModel.CalledParentEvent));
            // OffsetAreaのViewModelをインスタンス生成(タブと別のViewModel)
            OffsetAreaViewModel offsetAreaViewModel = OffsetAreaViewModel.Instance;
            //  外部からArea/Windowを実行するときに使用
            offsetAreaViewModel.Init(new DelegateEvent(finishingTabViewModel.CalledParentEvent));

            // The Init calls come before this line and the DataContext assignments after it,
            // because StapleArea, PunchArea, OffsetArea and both panels exist only once
            // InitializeComponent has created them.
            InitializeComponent();

            //  Areaが重複したときのマージン調整
            Thickness margin = new Thickness(0, 2, 0, 0);
            // Every child of both panels must be a Grid or the cast throws. Each child gets a
            // 2-unit top margin and 0 on the other sides.
            foreach (var item in this.LeftPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }
            foreach (var item in this.RightPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }

            // DataContextにViewModelをセット
            StapleArea.DataContext = stapleAreaViewModel;
            // MainTab also calls Init on StapleAreaViewModel.Instance, passing MainTabViewModel's
            // callback instead of this tab's callback.
            PunchArea.DataContext = punchAreaViewModel;
            OffsetArea.DataContext = offsetAreaViewModel;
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
