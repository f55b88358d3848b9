/*
 * Drives a paged navigation bar of nine tab buttons with a left and a right paging button, laid
 * out from the NavigationArea entry of ConfigurationLayout. Init stores that entry, then SetInit
 * works out margin strings and widths, builds the nine TabButtonInfo entries in a fixed order,
 * shows the first page and loads the icons. ChangeNavigationExecute moves the visible window by
 * _Count entries and turns the side buttons on or off. OnChecked and OnUnchecked send tab clicks
 * through ChangeTab, which can refuse to leave the main or job-handling tab when validation fails.
 * After each change, the checked, visibility and enabled fields are republished through
 * SetPropertyChanged.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.ViewModels.Base;
using DisplayUpdateManagers = CalraTec.V4Driver.Common.Managers.DisplayUpdateManagers;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// The state is held in private fields that the view reads through get-only properties.
    /// _TabButtonInfos keeps one entry per tab in the order MAIN, PAPER_SOURCE, FINISHING, LAYOUT,
    /// JOB_HANDLING, INSERTS, STAMP, IMAGE_QUALITY, DETAILED_SETTINGS, and SetVisibility copies
    /// indices 0 to 8 into the matching _Visibility fields. _NowStart is the list index where the
    /// current page starts, _Count is how many buttons fit on one page, _AllowCount is how many
    /// entries are allowed, and _NowTabEnum is the tab whose content is shown.
    /// </summary>
    internal class NavigationAreaViewModel : AreaViewModelBase<NavigationAreaViewModel>
    {
        #region フィールド

        #region Navigationエリアモデルクラス

        /// <summary>
        /// Navigationエリアモデルクラス
        /// </summary>
        private NavigationArea _NavigationArea;

        #endregion Navigationエリアモデルクラス

        #region データ保持用

        /// <summary>現在のタブ</summary>
        protected TabEnum _NowTabEnum;

        /// <summary>現在ボタンが何番目のボタンを参照したか</summary>
        private int _NowStart;

        /// <summary>タブボタンの情報</summary>
        private List<TabButtonInfo> _TabButtonInfos;

        /// <summary>利用するタブの数</summary>
        private int _AllowCount;

        #endregion データ保持用

        #region プロパティ用

        /// <summary>余白（外側）</summary>
        private string _MarginArea;

        /// <summary>サイドボタンの幅</summary>
        private int _SideButtonWidth;

        /// <summary>左ボタンの余白</summary>
        private string _MarginSideButtonLeft;

        /// <summary>左ボタンの有効</summary>
        private bool _IsEnabledButtonLeft;

        /// <summary>右ボタンの余白</summary>
        private string _MarginSideButtonRight;

        /// <summary>右ボタンの有効</summary>
        private bool _IsEnabledButtonRight;

        /// <summary>取得件数</summary>
        private int _Count;

        /// <summary>ナビゲーションボタンの余白</summary>
        private string _MarginNavigationButton;

        /// <summary>ナビゲーションボタンの幅</summary>
        private int _NavigationButtonWidth;

        /// <summary>テキストブロックの幅</summary>
        private int _TextBlockWidth;

        /// <summary>メインタブボタンの画像取得</summary>
        private ImageSource _ButtonImageMain;

        /// <summary>用紙/給紙ボタンの画像取得</summary>
        private ImageSource _ButtonImagePaperSource;

        /// <summary>仕上げ設定ボタンの画像取得</summary>
        private ImageSource _ButtonImageFinishing;

        /// <summary>レイアウトボタンの画像取得</summary>
        private ImageSource _ButtonImageLayout;

        /// <summary>ジョブ操作ボタンの画像取得</summary>
        private ImageSource _ButtonImageJobHandling;

        /// <summary>差込設定ボタンの画像取得</summary>
        private ImageSource _ButtonImageInserts;

        /// <summary>スタンプメニューボタンの画像取得</summary>
        private ImageSource _ButtonImageStamp;

        /// <summary>画質調整ボタンの画像取得</summary>
        private ImageSource _ButtonImageImageQuality;

        /// <summary>詳細設定ボタンの画像取得</summary>
        private ImageSource _ButtonImageDetailedSettings;

        /// <summary>メインタブボタン可視性</summary>
        private VisibilityEnum _VisibilityMain;

        /// <summary>用紙/給紙ボタン可視性</summary>
        private VisibilityEnum _VisibilityPaperSource;

        /// <summary>仕上げ設定ボタン可視性</summary>
        private VisibilityEnum _VisibilityFinishing;

        /// <summary>レイアウトタブボタン可視性</summary>
        private VisibilityEnum _VisibilityLayout;

        /// <summary>ジョブ操作タブボタン可視性</summary>
        private VisibilityEnum _VisibilityJobHandling;

        /// <summary>差込設定タブボタン可視性</summary>
        private VisibilityEnum _VisibilityInserts;

        /// <summary>スタンプメニューボタン可視性</summary>
        private VisibilityEnum _VisibilityStamp;

        /// <summary>画質調整ボタン可視性</summary>
        private VisibilityEnum _VisibilityImageQuality;

        /// <summary>詳細設定ボタン可視性</summary>
        private VisibilityEnum _VisibilityDetailedSettings;

        /// <summary>メインタブボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedMain = IsCheckedEnum.CHECKED;

        /// <summary>用紙/給紙ボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedPaperSource;

        /// <summary>仕上げ設定ボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedFinishing;

        /// <summary>レイアウトタブボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedLayout;

        /// <summary>ジョブ操作タブボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedJobHandling;

        /// <summary>差込設定タブボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedInserts;

        /// <summary>スタンプメニューボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedStamp;

        /// <summary>画質調整ボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedImageQuality;

        /// <summary>詳細設定ボタンチェック状態</summary>
        private IsCheckedEnum _IsCheckedDetailedSettings;

        #endregion プロパティ用

        #endregion フィールド

        #region メソッド

        #region protectedメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="parentEvent">ViewModel生成元イベント情報</param>
        /// <param name="displayUpdateEvent">DisplayUpdateManager生成元イベント情報</param>
        /// <param name="rootEvent">ルート処理に投げるイベント情報</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // The base initialisation runs first, so the events passed in are in place before
            // SetInit builds the command and the button state.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // ナビゲーションエリアモデル取得
            this._NavigationArea = ConfigurationLayout.Instance.NavigationArea;

            // SetInit reads _NavigationArea throughout, so it must run only after the assignment
            // above.
            this.SetInit();
        }

        /// <summary>
        /// タブの変更時処理
        /// </summary>
        /// <param name="tabEnum">タブ列挙型</param>
        private void ChangeTab(TabEnum tabEnum)
        {
            // The requested tab is logged before any validation, so refused changes are logged
            // too.
            LogManager.Log(tabEnum.GetString(), LogEnum.INFO, 2, nameof(ChangeTab));

            // 現在のタブからタブを変更できるかチェックする
            switch (this._NowTabEnum)
            {
                // Only MAIN and JOB_HANDLING have exit checks. Leaving any other current tab is
                // never blocked and falls straight through to the assignment below.
                case TabEnum.MAIN:
                    // A failed check returns before _NowTabEnum changes and before the root event
                    // is raised. The content area then stays on the current tab, and OnChecked
                    // re-checks that tab's button.
                    if (!this.CheckMain(tabEnum))
                        return;
                    break;
                case TabEnum.JOB_HANDLING:
                    if (!this.CheckJobHandling(tabEnum))
                        return;
                    break;
            }

            // _NowTabEnum is updated before the root event is raised, so any handler that reads
            // the navigation state already sees the new tab.
            this._NowTabEnum = tabEnum;

            // コンテンツエリア表示を切り替えるための操作
            CallEventModel callEvent = new CallEventModel();
            callEvent.Tab = tabEnum;
            // The root event carries only the target tab. Switching the content area is left to
            // whatever handles this event.
            this.CallRootEvent(callEvent);
        }

        /// <summary>
        /// Mainタブからのタブ変更のチェック
        /// </summary>
        /// <param name="tabEnum">変更するTab</param>
        /// <returns>変更して良いときはTrue</returns>
        private bool CheckMain(TabEnum tabEnum)
        {
            // This check only runs when moving to a different tab, so choosing MAIN while already
            // on MAIN always returns true without validating.
            bool ret = true;
            if (tabEnum != TabEnum.MAIN)
            {
                List<ResourcesEnum> messageList = new List<ResourcesEnum>();

                // ジョブ操作の入力値チェック
                if (!DisplayUpdateManagers.DisplayUpdateManagerJobHandling.ValidatePinCode())
                {
                    ret = false;
                    messageList.Add(ResourcesEnum.VALIDATION_ERROR_PIN_CODE);
                }

                // エラーのときは、ダイアログ表示
                if (!ret) DialogManager.ShowMessageBox(messageList);
            }

            // true means the change may go ahead. On false, the dialog has already been shown
            // before returning.
            return ret;
        }

        /// <summary>
        /// JobHandlingタブからのタブ変更のチェック
        /// </summary>
        /// <param name="tabEnum">変更するTab</param>
        /// <returns>変更して良いときはTrue</returns>
        private bool CheckJobHandling(TabEnum tabEnum)
        {
            // ret starts as true and is only ever set to false, so one failed validation is enough
            // to block the change.
            bool ret = true;
            if (tabEnum != TabEnum.JOB_HANDLING)
            {
                // Every validation below is run even after one fails, so the list collects all
                // failures. For example, an invalid user name and an invalid PIN code together
                // give two messages in a single dialog.
                List<ResourcesEnum> messageList = new List<ResourcesEnum>();

                // ジョブ操作の入力値チェック
                if (!DisplayUpdateManagers.DisplayUpdateManagerJobHandling.ValidateUserName())
                {
                    ret = false;
                    messageList.Add(ResourcesEnum.VALIDATION_ERROR_USER_NAME);
                }

                if (!DisplayUpdateManagers.DisplayUpdateManagerJobHandling.ValidateJobName())
                {
                    ret = false;
                    messageList.Add(ResourcesEnum.VALIDATION_ERROR_JOB_NAME);
                }

                if (!DisplayUpdateManagers.DisplayUpdateManagerJobHandling.ValidateLoginName())
                {
                    ret = false;
                    messageList.Add(ResourcesEnum.VALIDATION_ERROR_LOGIN_NAME);
                }

                if (!DisplayUpdateManagers.DisplayUpdateManagerJobHandling.ValidateUserNumber())
                {
                    ret = false;
                    messageList.Add(ResourcesEnum.VALIDATION_ERROR_USER_NUMBER);
                }

                // This PIN check is the same one CheckMain runs, so leaving either guarded tab
                // with a bad PIN is blocked.
                if (!DisplayUpdateManagers.DisplayUpdateManagerJobHandling.ValidatePinCode())
                {
                    ret = false;
                    messageList.Add(ResourcesEnum.VALIDATION_ERROR_PIN_CODE);
                }

                // エラーのときは、ダイアログ表示
                if (!ret) DialogManager.ShowMessageBox(messageList);
            }

            return ret;
        }

        #region プロパティ用

        /// <summary> 余白（外側） </summary>
        public string MarginArea
        {
            get { return this._MarginArea; }
        }

        /// <summary> サイドボタンの幅 </summary>
        public int SideButtonWidth
        {
            get { return this._SideButtonWidth; }
        }

        /// <summary>左ボタンの余白</summary>
        public string MarginSideButtonLeft
        {
            get { return this._MarginSideButtonLeft; }
        }

        /// <summary>左ボタンの有効</summary>
        public bool IsEnabledButtonLeft
        {
            get { return this._IsEnabledButtonLeft; }
        }

        /// <summary>右ボタンの余白</summary>
        public string MarginSideButtonRight
        {
            get { return this._MarginSideButtonRight; }
        }

        /// <summary>右ボタンの有効</summary>
        public bool IsEnabledButtonRight
        {
            get { return this._IsEnabledButtonRight; }
        }

        /// <summary>取得件数</summary>
        public int Count
        {
            get { return this._Count; }
        }

        /// <summary>ナビゲーションボタンの余白</summary>
        public string MarginNavigationButton
        {
            get { return this._MarginNavigationButton; }
        }

        /// <summary>ナビゲーションボタンの幅</summary>
        public int NavigationButtonWidth
        {
            get { return this._NavigationButtonWidth; }
        }

        /// <summary>テキストブロックの幅</summary>
        public int TextBlockWidth
        {
            get { return this._TextBlockWidth; }
        }

        /// <summary>左ボタン内容</summary>
        public string ButtonContextLeft
        {
            // Each Button text property asks ResourcesManager for its string on every read instead
            // of caching it, so the value returned is whatever ResourcesManager gives at the time
            // of the read.
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_BUTTON_LEFT); }
        }

        /// <summary>右ボタン内容</summary>
        public string ButtonContextRight
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_BUTTON_RIGHT); }
        }

        /// <summary>メインタブボタン内容</summary>
        public string ButtonContextMain
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_MAIN); }
        }

        /// <summary>用紙/給紙ボタン内容</summary>
        public string ButtonContextPaperSource
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_PAPER_SOURCE); }

        }

        /// <summary>仕上げ設定ボタン内容</summary>
        public string ButtonContextFinishing
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_FINISHING); }

        }

        /// <summary>レイアウトボタン内容</summary>
        public string ButtonContextLayout
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_LAYOUT); }

        }

        /// <summary>ジョブ操作ボタン内容</summary>
        public string ButtonContextJobHandling
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_JOB_HANDLING); }

        }

        /// <summary>差込設定ボタン内容</summary>
        public string ButtonContextInserts
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_INSERTS); }

        }

        /// <summary>スタンプメニュー内容</summary>
        public string ButtonContextStamp
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_STAMP); }

        }

        /// <summary>画質調整ボタン内容</summary>
        public string ButtonContextImageQuality
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_IMAGE_QUALITY); }

        }

        /// <summary>詳細設定ボタン内容</summary>
        public string ButtonContextDetailedSettings
        {
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.TAB_NAME_DETAILED_SETTINGS); }

        }

        /// <summary>メインタブボタンの画像取得</summary>
        public ImageSource ButtonImageMain
        {
            get { return this._ButtonImageMain; }
        }

        /// <summary>用紙/給紙ボタンの画像取得</summary>
        public ImageSource ButtonImagePaperSource
        {
            get { return this._ButtonImagePaperSource; }
        }

        /// <summary>仕上げ設定ボタンの画像取得</summary>
        public ImageSource ButtonImageFinishing
        {
            get { return this._ButtonImageFinishing; }
        }

        /// <summary>レイアウトボタンの画像取得</summary>
        public ImageSource ButtonImageLayout
        {
            get { return this._ButtonImageLayout; }
        }

        /// <summary>ジョブ操作ボタンの画像取得</summary>
        public ImageSource ButtonImageJobHandling
        {
            get { return this._ButtonImageJobHandling; }
        }

        /// <summary>差込設定ボタンの画像取得</summary>
        public ImageSource ButtonImageInserts
        {
            get { return this._ButtonImageInserts; }
        }

        /// <summary>スタンプメニューボタンの画像取得</summary>
        public ImageSource ButtonImageStamp
        {
            get { return this._ButtonImageStamp; }
        }

        /// <summary>画質調整ボタンの画像取得</summary>
        public ImageSource ButtonImageImageQuality
        {
            get { return this._ButtonImageImageQuality; }
        }

        /// <summary>詳細設定ボタンの画像取得</summary>
        public ImageSource ButtonImageDetailedSettings
        {
            get { return this._ButtonImageDetailedSettings; }
        }

        /// <summary>メインタブボタン可視性</summary>
        public VisibilityEnum VisibilityMain
        {
            get { return this._VisibilityMain; }
        }

        /// <summary>用紙/給紙ボタン可視性</summary>
        public VisibilityEnum VisibilityPaperSource
        {
            get { return this._VisibilityPaperSource; }
        }

        /// <summary>仕上げ設定ボタン可視性</summary>
        public VisibilityEnum VisibilityFinishing
        {
            get { return this._VisibilityFinishing; }
        }

        /// <summary>レイアウトタブボタン可視性</summary>
        public VisibilityEnum VisibilityLayout
        {
            get { return this._VisibilityLayout; }
        }

        /// <summary>ジョブ操作タブボタン可視性</summary>
        public VisibilityEnum VisibilityJobHandling
        {
            get { return this._VisibilityJobHandling; }
        }

        /// <summary>差込設定タブボタン可視性</summary>
        public VisibilityEnum VisibilityInserts
        {
            get { return this._VisibilityInserts; }
        }

        /// <summary>スタンプメニューボタン可視性</summary>
        public VisibilityEnum VisibilityStamp
        {
            get { return this._VisibilityStamp; }
        }

        /// <summary>画質調整ボタン可視性</summary>
        public VisibilityEnum VisibilityImageQuality
        {
            get { return this._VisibilityImageQuality; }
        }

        /// <summary>詳細設定ボタン可視性</summary>
        public VisibilityEnum VisibilityDetailedSettings
        {
            get { return this._VisibilityDetailedSettings; }
        }

        /// <summary>メインタブボタンチェック状態</summary>
        public bool IsCheckedMain
        {
            // Each IsChecked property turns the stored IsCheckedEnum into a bool for the view, and
            // its setter turns it back. The setters raise no change notification of their own.
            get { return this._IsCheckedMain.ToIsChecked(); }
            set { this._IsCheckedMain = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>用紙/給紙ボタンチェック状態</summary>
        public bool IsCheckedPaperSource
        {
            get { return this._IsCheckedPaperSource.ToIsChecked(); }
            set { this._IsCheckedPaperSource = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>仕上げ設定ボタンチェック状態</summary>
        public bool IsCheckedFinishing
        {
            get { return this._IsCheckedFinishing.ToIsChecked(); }
            set { this._IsCheckedFinishing = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>レイアウトタブボタンチェック状態</summary>
        public bool IsCheckedLayout
        {
            get { return this._IsCheckedLayout.ToIsChecked(); }
            set { this._IsCheckedLayout = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>ジョブ操作タブボタンチェック状態</summary>
        public bool IsCheckedJobHandling
        {
            get { return this._IsCheckedJobHandling.ToIsChecked(); }
            set { this._IsCheckedJobHandling = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>差込設定タブボタンチェック状態</summary>
        public bool IsCheckedInserts
        {
            get { return this._IsCheckedInserts.ToIsChecked(); }
            set { this._IsCheckedInserts = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>スタンプメニューボタンチェック状態</summary>
        public bool IsCheckedStamp
        {
            get { return this._IsCheckedStamp.ToIsChecked(); }
            set { this._IsCheckedStamp = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>画質調整ボタンチェック状態</summary>
        public bool IsCheckedImageQuality
        {
            get { return this._IsCheckedImageQuality.ToIsChecked(); }
            set { this._IsCheckedImageQuality = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        /// <summary>詳細設定ボタンチェック状態</summary>
        public bool IsCheckedDetailedSettings
        {
            get { return this._IsCheckedDetailedSettings.ToIsChecked(); }
            set { this._IsCheckedDetailedSettings = IsCheckedEnumExt.ToIsCheckedEnum(value); }
        }

        #endregion プロパティ用

        #endregion protectedメソッド

        #region privateメソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void SetInit()
        {
            // マージン
            int margin = this._NavigationArea.Margin.Int(0);

            // 上側の余白はマージンの半分とする
            int marginWidthVertical = (int)margin.Division(2.0);
            // The four numbers are in left, top, right, bottom order. Only the top gets the
            // integer-cast result of margin.Division(2.0), which the existing comment calls half
            // the margin. The (int) cast drops any fraction, so if Division gives 2.5 for a margin
            // of 5, MarginArea becomes "5,2,5,5".
            this._MarginArea = this.CreateMargin(margin, marginWidthVertical, margin, margin);

            // サイドボタン間の余白
            this._MarginSideButtonLeft = this.CreateMargin(0, 0, margin, 0);
            // The left paging button gets a margin only on its right side and the right paging
            // button only on its left side, so each is spaced from the tab buttons but not from
            // the area edge.
            this._MarginSideButtonRight = this.CreateMargin(margin, 0, 0, 0);

            // ナビゲーションボタン間の余白
            this._MarginNavigationButton = this.CreateMargin(margin, 0, margin, 0);

            // 取得件数
            this._Count = this._NavigationArea.Count.Int(0);

            // サイドボタンの幅
            this._SideButtonWidth = this._NavigationArea.SideButton.Width.Int(0);

            // ボタンの幅
            int areaWidth = this._NavigationArea.Width.Int(0);
            // CalculateWidth reads _Count and _SideButtonWidth, so both must be assigned above
            // before this call.
            this._NavigationButtonWidth = this.CalculateWidth(areaWidth, margin);

            // テキストブロックの幅
            this._TextBlockWidth = this._NavigationButtonWidth - AddTextBlockWidth;

            // ナビゲーションボタン情報の作成
            this.CreateTabButtonInfos();

            // 左ボタンはDisableで表示しておく
            this._IsEnabledButtonLeft = false;
            // These are starting values only. UpdateNavigationButtons below turns both off when
            // all allowed tabs fit on one page.
            this._IsEnabledButtonRight = true;

            // ナビゲーションエリアの更新
            this._NowStart = 0;
            // Page display starts at list index 0, so the first page begins with MAIN.
            this.UpdateNavigationButtons(this._NowStart);

            // ナビゲーションボタンの画像取得
            this.SetNavigationButtonImages();

            // コマンドの設定
            this.ChangeNavigationCommand = new DelegateCommand<string>(this.ChangeNavigationExecute, this.CanChangeNavigationExecute);
        }

        /// <summary>
        /// ナビゲーションエリアのボタンの画像を表示
        /// </summary>
        private void SetNavigationButtonImages()
        {
            ImageManagerIcon icon = ImageManagerIcon.Instance;
            // Each call fills the given image field by ref with the icon that ImageManagerIcon
            // returns for that tab.
            icon.GetImageSource(TabEnum.MAIN, ref this._ButtonImageMain);
            icon.GetImageSource(TabEnum.PAPER_SOURCE, ref this._ButtonImagePaperSource);
            icon.GetImageSource(TabEnum.FINISHING, ref this._ButtonImageFinishing);
            icon.GetImageSource(TabEnum.LAYOUT, ref this._ButtonImageLayout);
            icon.GetImageSource(TabEnum.JOB_HANDLING, ref this._ButtonImageJobHandling);
            icon.GetImageSource(TabEnum.INSERTS, ref this._ButtonImageInserts);
            icon.GetImageSource(TabEnum.STAMP, ref this._ButtonImageStamp);
            icon.GetImageSource(TabEnum.IMAGE_QUALITY, ref this._ButtonImageImageQuality);
            icon.GetImageSource(TabEnum.DETAILED_SETTINGS, ref this._ButtonImageDetailedSettings);
        }

        /// <summary>
        /// 余白を作成
        /// </summary>
        /// <param name="left">左</param>
        /// <param name="top">上</param>
        /// <param name="right">右</param>
        /// <param name="bottom">下</param>
        /// <returns>余白データ</returns>
        private string CreateMargin(int left, int top, int right, int bottom)
        {
            // This builds a comma-separated left,top,right,bottom string. For example, (5, 0, 5,
            // 0) gives "5,0,5,0", a form that a WPF Thickness can be converted from.
            StringBuilder margin = new StringBuilder();
            margin.Append(left + ",");
            margin.Append(top + ",");
            margin.Append(right + ",");
            margin.Append(bottom);
            return margin.ToString();
        }

        /// <summary>
        /// タブボタン情報を作成
        /// </summary>
        private void CreateTabButtonInfos()
        {
            // _TabButtonInfos is rebuilt from scratch, but _AllowCount is only ever incremented
            // (or decremented once below) and never set here, so it counts up from its value
            // before this call.
            DriverType driverType = ApplicationManager.Instance.DriverType;

            this._TabButtonInfos = new List<TabButtonInfo>();

            // メイン
            TabButtonInfo mainTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
            this._AllowCount++;
            this._TabButtonInfos.Add(mainTabButtonInfo);

            // 用紙/給紙
            TabButtonInfo paperSourceTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
            this._AllowCount++;
            this._TabButtonInfos.Add(paperSourceTabButtonInfo);

            // 仕上げ設定
            TabButtonInfo finishingTabButtonInfo = null;
            // On the SU05 driver type, FINISHING, INSERTS and DETAILED_SETTINGS are added as
            // DISALLOW and do not count, and STAMP is always DISALLOW. That leaves 5 allowed
            // entries on SU05 and 8 on any other driver type.
            if (driverType == DriverType.SU05)
            {
                finishingTabButtonInfo = new TabButtonInfo(AllowEnum.DISALLOW);
            }
            else
            {
                finishingTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
                this._AllowCount++;
            }
            // Disallowed entries are still added, because SetVisibility reads every tab by a fixed
            // position from 0 to 8. Leaving one out would move every later tab to the wrong
            // position.
            this._TabButtonInfos.Add(finishingTabButtonInfo);

            // レイアウト
            TabButtonInfo layoutTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
            this._AllowCount++;
            this._TabButtonInfos.Add(layoutTabButtonInfo);

            // ジョブ操作
            TabButtonInfo jobHandlingTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
            this._AllowCount++;
            this._TabButtonInfos.Add(jobHandlingTabButtonInfo);

            // 差込設定
            TabButtonInfo insertsTabButtonInfo = null;
            if (driverType == DriverType.SU05)
            {
                insertsTabButtonInfo = new TabButtonInfo(AllowEnum.DISALLOW);
            }
            else
            {
                insertsTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
                this._AllowCount++;
            }
            this._TabButtonInfos.Add(insertsTabButtonInfo);

            // スタンプメニュー
            TabButtonInfo stampTabButtonInfo = new TabButtonInfo(AllowEnum.DISALLOW);
            // STAMP is added as DISALLOW for every driver type and never counts toward
            // _AllowCount, so its button is never made visible.
            this._TabButtonInfos.Add(stampTabButtonInfo);

            // 画質調整モード
            TabButtonInfo imageQualityTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
            this._AllowCount++;
            this._TabButtonInfos.Add(imageQualityTabButtonInfo);

            // 詳細設定
            TabButtonInfo detailedSettingsTabButtonInfo = null;
            if (driverType == DriverType.SU05)
            {
                detailedSettingsTabButtonInfo = new TabButtonInfo(AllowEnum.DISALLOW);
            }
            else
            {
                detailedSettingsTabButtonInfo = new TabButtonInfo(AllowEnum.ALLOW);
                this._AllowCount++;
            }

            // モノクロ印刷の場合、詳細設定を不許可とする
            ColorModeSettings colorMode = DeviceSettingsManager.Instance.ColorMode;
            // Black-and-white color mode replaces the detailed settings entry with a DISALLOW one.
            // The decrement takes back the count added just above, if one was added.
            if (colorMode == ColorModeSettings.BLACK_AND_WHITE)
            {
                // For example, on a non-SU05 driver in black-and-white mode the count first rises
                // to 8 and then drops back to 7. On SU05 the entry is already DISALLOW, so the
                // count stays at 5.
                if (detailedSettingsTabButtonInfo.Use == AllowEnum.ALLOW)
                    this._AllowCount--;
                detailedSettingsTabButtonInfo = new TabButtonInfo(AllowEnum.DISALLOW);
            }
            // DETAILED_SETTINGS is added last, after the colour-mode check, so whichever entry
            // ends up chosen sits at position 8.
            this._TabButtonInfos.Add(detailedSettingsTabButtonInfo);
        }

        /// <summary>
        /// ナビゲーションボタン情報の更新
        /// </summary>
        /// <param name="start">開始インデックス</param>
        private void UpdateNavigationButtons(int start)
        {
            // Visibilityを全部一旦Collapsedにする
            this.ResetVisibility();

            // ナビ数を表示
            this.SetVisibility(start);

            // Disableの判定
            if (_AllowCount <= _Count)
            {
                // When every allowed tab fits on one page, for example 5 allowed with _Count 6,
                // both paging buttons are disabled no matter what was set just before this call.
                this._IsEnabledButtonLeft = false;
                this._IsEnabledButtonRight = false;
            }
        }

        /// <summary>
        /// ナビゲーションボタン情報の可視性を設定
        /// </summary>
        /// <param name="start">開始インデックス</param>
        private void SetVisibility(int start)
        {
            // start is a position in the full list of nine, not a count of allowed entries. Only
            // allowed entries count toward _Count, and every entry not marked Visible here stays
            // Collapsed from ResetVisibility.
            int displayCount = 0;
            for (int i = 0; i < this._TabButtonInfos.Count; i++)
            {
                // 表示数を超えたら
                if (displayCount >= this._Count)
                {
                    // The loop stops as soon as _Count buttons are visible, so a page never shows
                    // more than _Count buttons.
                    break;
                }

                // start以降のとき
                if (i >= start)
                {
                    // Positions before start are passed over without being shown, even if they are
                    // allowed.
                    TabButtonInfo item = this._TabButtonInfos[i];

                    // 不許可の場合は表示しない
                    if (item.Use == AllowEnum.DISALLOW)
                        continue;

                    // For example, with 8 allowed, _Count 4 and start 4: JOB_HANDLING, INSERTS,
                    // IMAGE_QUALITY and DETAILED_SETTINGS become visible, and STAMP at position 6
                    // is skipped.
                    item.Visibility = VisibilityEnum.Visible;
                    displayCount++;
                }
            }

            // These fixed positions depend on the add order in CreateTabButtonInfos, and the list
            // must hold at least nine entries.
            this._VisibilityMain = this._TabButtonInfos[0].Visibility;
            this._VisibilityPaperSource = this._TabButtonInfos[1].Visibility;
            this._VisibilityFinishing = this._TabButtonInfos[2].Visibility;
            this._VisibilityLayout = this._TabButtonInfos[3].Visibility;
            this._VisibilityJobHandling = this._TabButtonInfos[4].Visibility;
            this._VisibilityInserts = this._TabButtonInfos[5].Visibility;
            this._VisibilityStamp = this._TabButtonInfos[6].Visibility;
            this._VisibilityImageQuality = this._TabButtonInfos[7].Visibility;
            this._VisibilityDetailedSettings = this._TabButtonInfos[8].Visibility;

            // 現在参照している位置の保存
            this._NowStart = start;
        }

        /// <summary>
        /// ナビゲーションボタン情報の可視性をリセット
        /// </summary>
        private void ResetVisibility()
        {
            foreach (var item in this._TabButtonInfos)
            {
                // Every entry is collapsed first, so nothing from the previous page stays visible
                // when SetVisibility marks the new page.
                item.Visibility = VisibilityEnum.Collapsed;
            }
        }

        /// <summary>
        /// ナビゲーションボタンのチェック状態を設定する
        /// </summary>
        /// <param name="tabEnum">TabEnum</param>
        private void SetIsChecked(TabEnum tabEnum)
        {
            // Only the one matching flag is set and nothing else is cleared, so callers run
            // ResetIsChecked first when they need exactly one tab checked. A value not listed here
            // changes nothing.
            switch (tabEnum)
            {
                case TabEnum.MAIN:
                    this._IsCheckedMain = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.PAPER_SOURCE:
                    this._IsCheckedPaperSource = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.FINISHING:
                    this._IsCheckedFinishing = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.LAYOUT:
                    this._IsCheckedLayout = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.JOB_HANDLING:
                    this._IsCheckedJobHandling = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.INSERTS:
                    this._IsCheckedInserts = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.STAMP:
                    this._IsCheckedStamp = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.IMAGE_QUALITY:
                    this._IsCheckedImageQuality = IsCheckedEnum.CHECKED;
                    break;
                case TabEnum.DETAILED_SETTINGS:
                    this._IsCheckedDetailedSettings = IsCheckedEnum.CHECKED;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ナビゲーションボタンのチェック状態をリセットする
        /// </summary>
        private void ResetIsChecked()
        {
            // Every flag is cleared here. The main flag also starts CHECKED when the object is
            // created, so MAIN is the tab shown as checked at first.
            this._IsCheckedMain = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedPaperSource = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedFinishing = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedLayout = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedJobHandling = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedInserts = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedStamp = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedImageQuality = IsCheckedEnum.NON_CHECKED;
            this._IsCheckedDetailedSettings = IsCheckedEnum.NON_CHECKED;
        }

        /// <summary>
        /// ナビゲーションボタンの幅計算
        /// </summary>
        /// <param name="areaWidth">エリアの幅</param>
        /// <param name="margin">ボタン・ボタン間の幅</param>
        /// <returns>ナビゲーションボタンの幅</returns>
        private int CalculateWidth(int areaWidth, int margin)
        {
            // Each of the _Count tab buttons and the two paging buttons has a margin on both
            // sides, giving (_Count + 2) * margin * 2. For example, with _Count 4 and margin 5
            // this is 60.
            int marginWidthSum = (this._Count + 2) * margin * 2;
            int sideButtonWidthSum = this._SideButtonWidth * 2;
            int widthAreaCalcSum = areaWidth - marginWidthSum - sideButtonWidthSum;
            int calcWidth = 0;

            // If the margins and paging buttons use up the whole area, the result is 0 rather than
            // a negative width. For example, 800 - 60 - 2 * 30 = 680, which is positive.
            if (widthAreaCalcSum > 0)
            {
                // Integer division drops any remainder, so 680 / 4 gives 170. _Count must be
                // non-zero whenever this branch runs, because integer division by zero throws.
                calcWidth = widthAreaCalcSum / this._Count;
            }

            return calcWidth;
        }

        #endregion privateメソッド

        #region overrideメソッド
        protected override void SetPropertyChanged()
        {
            base.SetPropertyChanged();

            // Only the enabled, visibility and checked values are published here. The margins,
            // widths, text and images are set once in SetInit and are not sent again.
            SendPropertyChanged(
                ViewModelPropertyName.IS_ENABLED_BUTTON_LEFT,
                ViewModelPropertyName.IS_ENABLED_BUTTON_RIGHT,
                ViewModelPropertyName.VISIBILITY_MAIN,
                ViewModelPropertyName.VISIBILITY_PAPER_SOURCE,
                ViewModelPropertyName.VISIBILITY_FINISHING,
                ViewModelPropertyName.VISIBILITY_LAYOUT,
                ViewModelPropertyName.VISIBILITY_JOB_HANDLING,
                ViewModelPropertyName.VISIBILITY_INSERTS,
                ViewModelPropertyName.VISIBILITY_STAMP,
                ViewModelPropertyName.VISIBILITY_IMAGE_QUALITY,
                ViewModelPropertyName.VISIBILITY_DETAILED_SETTINGS,
                ViewModelPropertyName.IS_ENABLED_BUTTON_LEFT,
                ViewModelPropertyName.IS_ENABLED_BUTTON_RIGHT,
                ViewModelPropertyName.IS_CHECKED_MAIN,
                ViewModelPropertyName.IS_CHECKED_PAPER_SOURCE,
                ViewModelPropertyName.IS_CHECKED_FINISHING,
                ViewModelPropertyName.IS_CHECKED_LAYOUT,
                ViewModelPropertyName.IS_CHECKED_JOB_HANDLING,
                ViewModelPropertyName.IS_CHECKED_INSERTS,
                ViewModelPropertyName.IS_CHECKED_STAMP,
                ViewModelPropertyName.IS_CHECKED_IMAGE_QUALITY,
                ViewModelPropertyName.IS_CHECKED_DETAILED_SETTINGS);
        }
        #endregion overrideメソッド

        /// <summary>
        /// Checkedの操作
        /// </summary>
        /// <param name="parameter">メニュー名</param>
        public void OnChecked(TabEnum parameter)
        {
            // ChangeTab may leave _NowTabEnum as it was, so the check state below is taken from
            // _NowTabEnum and not from the clicked parameter.
            this.ChangeTab(parameter);

            // 実際のタブをCheckedにする
            this.ResetIsChecked();
            // If the change was refused, for example leaving JOB_HANDLING with an invalid user
            // name, this checks the job-handling button again and the clicked button appears
            // unchecked once the change is published.
            this.SetIsChecked(this._NowTabEnum);

            // ボタンの状態を引き当てる
            this.SetPropertyChanged();
        }

        /// <summary>
        /// Uncheckedの操作
        /// </summary>
        /// <param name="parameter">メニュー名</param>
        public void OnUnchecked(TabEnum parameter)
        {
            // 現在のタブに戻す
            if (this._NowTabEnum == parameter)
            {
                // 実際のタブをCheckedにする
                this.SetIsChecked(this._NowTabEnum);

                // ボタンの状態を引き当てる
                this.SetPropertyChanged();
            }
        }

        #endregion メソッド

        #region プロパティ

        /// <summary>
        /// タブ変更のコマンド
        /// </summary>
        public DelegateCommand<string> ChangeNavigationCommand { get; private set; }
        #endregion プロパティ

        #region コマンド

        /// <summary>
        /// タブ変更操作
        /// </summary>
        /// <param name="parameter">変更方向</param>
        private void ChangeNavigationExecute(string parameter)
        {
            // parameter.ToString() is called on the incoming string before it is compared, so this
            // line runs ahead of any direction logic.
            LogManager.Log("Parameter", parameter.ToString(), LogEnum.INFO, 1, nameof(ChangeNavigationExecute));

            // 一旦左右のボタンを有効にする
            this._IsEnabledButtonLeft = true;
            // Both paging buttons are first turned on, and then only the one at the end being
            // moved toward may be turned off again. UpdateNavigationButtons can still turn off
            // both.
            this._IsEnabledButtonRight = true;
            int nextStart = 0;
            // Only the exact string "Left" pages left. Any other parameter value pages right.
            if (LEFT_BUTTON.Equals(parameter))
            {
                // 左へ移動、先頭まで来たら左ボタンを無効にする
                nextStart = this._NowStart - this._Count;
                // Moving left from start 4 with _Count 4 gives 0, which disables the left button
                // because the first page has been reached.
                if (nextStart <= 0)
                {
                    this._IsEnabledButtonLeft = false;
                }
            }
            else
            {
                // 右へ移動、末尾まで来たら右ボタンを無効にする
                nextStart = this._NowStart + this._Count;
                // For example, with 8 allowed and _Count 4, moving right from 0 gives 4. Since 4 +
                // 4 >= 8, the right button is disabled.
                if (nextStart + this._Count >= this._AllowCount)
                {
                    this._IsEnabledButtonRight = false;
                }
            }

            // ナビゲーションボタン情報の更新
            this.UpdateNavigationButtons(nextStart);
            // UpdateNavigationButtons stores nextStart into _NowStart through SetVisibility before
            // the change is published, so the next page move works from the new start.
            this.SetPropertyChanged();
        }

        /// <summary>
        /// タブ変更操作のCan判定
        /// </summary>
        /// <param name="parameter">変更方向</param>
        /// <returns>結果</returns>
        private bool CanChangeNavigationExecute(string parameter)
        {
            // Always returns true, so the command never disables itself. The limits on paging come
            // from the IsEnabledButtonLeft and IsEnabledButtonRight flags.
            return true;
        }

        #endregion コマンド

        /// <summary>ボタンの幅からテキストブロックの幅を求めるための差分</summary>
        private const int AddTextBlockWidth = 30;

        /// <summary>左ボタンのパラメータ</summary>
        private static readonly string LEFT_BUTTON = "Left";
    }
}
