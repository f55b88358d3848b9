/*
 * Builds the job-handling tab page, whose six areas are each driven by a shared singleton view
 * model. The constructor first calls Init on every area view model, giving each a DelegateEvent
 * built from the tab view model's CalledParentEvent, so area events lead back to the tab. It then
 * loads the XAML, gives every Grid in the left and right panels the same margin, and binds each
 * area to its view model. Page_Loaded later records a display-update status through
 * DisplayUpdateManager.
 */
#region namespace

using CalraTec.V4Driver.Common;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Tabs;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace CalraTec.V4Driver.PrinterExtension.Views.Tabs
{
    /// <summary>
    /// J3_JobHandlingタブ
    /// </summary>
    public partial class JobHandlingTab : Page
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobHandlingTab()
        {
            #region 初期化

            //---------------------------------
            //ViewModelの取得
            //---------------------------------
            var tabViewModel = JobHandlingTabViewModel.Instance;
            // Each area view model is read through its static Instance, so this page works on the
            // same objects any other code reaching Instance sees.
            var printReleaseAreaViewModel = PrintReleaseAreaViewModel.Instance;
            var documentFilingAreaViewModel = DocumentFilingAreaViewModel.Instance;
            var authenticationAreaViewModel = AuthenticationAreaViewModel.Instance;
            var usernameAreaViewModel = UserNameAreaViewModel.Instance;
            var jobNameAreaViewModel = JobNameAreaViewModel.Instance;
            var autoJobControlReviewAreaViewModel = AutoJobControlReviewAreaViewModel.Instance;
            //---------------------------------
            //ViewModelの初期化
            //---------------------------------
            printReleaseAreaViewModel.Init(
                new DelegateEvent(tabViewModel.CalledParentEvent),
                 null,
                 null
                );
            // Every Init call passes the same tab callback and null for its last two arguments.
            documentFilingAreaViewModel.Init(
                new DelegateEvent(tabViewModel.CalledParentEvent),
                 null,
                 null);
            authenticationAreaViewModel.Init(
                new DelegateEvent(tabViewModel.CalledParentEvent),
                 null,
                 null);
            usernameAreaViewModel.Init(
                new DelegateEvent(tabViewModel.CalledParentEvent),
                 null,
                 null);
            jobNameAreaViewModel.Init(
                new DelegateEvent(tabViewModel.CalledParentEvent),
                 null,
                 null);
            autoJobControlReviewAreaViewModel.Init(
                new DelegateEvent(tabViewModel.CalledParentEvent),
                 null,
                 null);
            #endregion

            #region XAML初期化

            //---------------------------------
            //XAML初期化
            //---------------------------------
            InitializeComponent();
            #endregion

            #region 帯の設定

            //---------------------------------
            //帯の設定
            //---------------------------------
            var defaultThickness = new Thickness(Define.CDefZero, Define.CDefTwo, Define.CDefZero, Define.CDefZero);
            // The foreach casts each child to Grid, so any panel child that is not a Grid throws
            // InvalidCastException here.
            foreach (Grid childGrid in this.LeftPanel.Children)
            {
                // The top margin comes from Define.CDefTwo and the other three sides from
                // Define.CDefZero, matching Thickness(left, top, right, bottom).
                childGrid.Margin = defaultThickness;
            }
            foreach (Grid childGrid in this.RightPanel.Children)
            {
                childGrid.Margin = defaultThickness;
            }
            #endregion

            #region データコンテキストの設定

            //---------------------------------
            //データコンテキストの設定
            //---------------------------------
            this.PrintReleaseArea.DataContext = printReleaseAreaViewModel;
            // These assignments follow InitializeComponent because the named area elements are
            // only created by that call and are null before it.
            this.DocumentFilingArea.DataContext = documentFilingAreaViewModel;
            this.AuthenticationArea.DataContext = authenticationAreaViewModel;
            this.UserNameArea.DataContext = usernameAreaViewModel;
            this.JobNameArea.DataContext = jobNameAreaViewModel;
            this.AutoJobControlReviewArea.DataContext = autoJobControlReviewAreaViewModel;
            #endregion
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The stored value is whatever DisplayUpdateStatusEnumExt.GetBool returns for WAITING,
            // written each time the page raises Loaded.
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.WAITING);
        }
        #endregion
    }
}
