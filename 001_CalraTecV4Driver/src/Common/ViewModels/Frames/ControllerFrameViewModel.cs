/*
 * Switches among nine tab pages, each hosted in its own WPF Frame, and passes screen updates and
 * default resets on to the tab view models. The frames come in through the properties, and on its
 * first call ExistFrames copies them into the list that AllCollapsed later walks.
 * ChangeViewCommand hides every frame and builds a tab's view model and page through
 * CreateInstance the first time that tab is chosen. It then calls BeforeChangeTab, shows that
 * tab's frame and records the tab in _NowTabEnum. DisplayUpdate reaches every tab already built,
 * while Defaults reaches only the tab named by _NowTabEnum.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.ViewModels.Base;
    using CalraTec.V4Driver.Common.ViewModels.Tabs;

    /// <summary>
    ///     [画面パーツ/if] ControllerFrameのViewModel
    /// </summary>
    internal class ControllerFrameViewModel : FrameViewModelBase<ControllerFrameViewModel>
    {
        /// <summary>
        ///     [viewmodel/control] 今のタブのValueを格納する
        /// </summary>
        protected TabEnum _NowTabEnum;

        /// <summary>
        ///     [viewmodel/control] タブのフレームをまとめるリスト
        /// </summary>
        private List<Frame> _TabFrames;

        /// <summary>
        ///     [viewmodel/control] 最初のフラグ
        /// </summary>
        private bool _FirstFlag = true;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。MainTab用
        /// </summary>
        protected Frame _MainTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 給紙タブ
        ///     (paperSourceTabFrame)
        /// </summary>
        protected Frame _PaperSourceTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 仕上げタブ (finishingTabFrame)
        /// </summary>
        protected Frame _FinishingTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 レイアウトタブ (layoutTabFrame)
        /// </summary>
        protected Frame _LayoutTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 ジョブ・ハンドリングタブ (jobHandlingTabFrame)
        /// </summary>
        protected Frame _JobHandlingTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 インサートタブ (insertsTabFrame)
        /// </summary>
        protected Frame _InsertsTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 スタンプタブ (stampTabFrame)
        /// </summary>
        protected Frame _StampTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 画質タブ (imageQualityTabFrame)
        /// </summary>
        protected Frame _ImageQualityTabFrame;

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 詳細設定タブ (detailedSettingTabFrame)
        /// </summary>
        protected Frame _DetailedSettingTabFrame;

        /// <summary>
        ///     [viewmodel/control] レイアウトを参照して、getter/settersを返却する
        /// </summary>
        public override int Height
        {
            get
            {
                // Nothing is stored here: each read takes the ControllerFrame height from the
                // layout held in _ConfigurationLayout and converts it with Int(), so the value
                // follows whatever that layout holds at the time.
                return this._ConfigurationLayout.ControllerFrame.Height.Int();
            }
        }

        /// <summary>
        ///     [view/control] MainTabFrame
        /// </summary>
        public Frame MainTabFrame
        {
            get
            {
                return
                    this._MainTabFrame;
            }

            set
            {
                // The setter only replaces the field. Once ExistFrames has built _TabFrames, a
                // frame assigned here is not in that list, so AllCollapsed and the null check keep
                // using the frame held at the first call. The same holds for every frame property
                // below, so all nine should be set before the first tab switch.
                this._MainTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 給紙タブ
        ///     (paperSourceTabFrame)
        /// </summary>
        public Frame PaperSourceTabFrame
        {
            get
            {
                return
                    this._PaperSourceTabFrame;
            }

            set
            {
                this._PaperSourceTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 仕上げタブ (finishingTabFrame)
        /// </summary>
        public Frame FinishingTabFrame
        {
            get
            {
                return
                    this._FinishingTabFrame;
            }

            set
            {
                this._FinishingTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 レイアウトタブ (layoutTabFrame)
        /// </summary>
        public Frame LayoutTabFrame
        {
            get
            {
                return
                    this._LayoutTabFrame;
            }

            set
            {
                this._LayoutTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 ジョブ・ハンドリングタブ (jobHandlingTabFrame)
        /// </summary>
        public Frame JobHandlingTabFrame
        {
            get
            {
                return
                    this._JobHandlingTabFrame;
            }

            set
            {
                this._JobHandlingTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 インサートタブ (insertsTabFrame)
        /// </summary>
        public Frame InsertsTabFrame
        {
            get
            {
                return
                    this._InsertsTabFrame;
            }

            set
            {
                this._InsertsTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 スタンプタブ (stampTabFrame)
        /// </summary>
        public Frame StampTabFrame
        {
            get
            {
                return
                    this._StampTabFrame;
            }

            set
            {
                this._StampTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 画質タブ (imageQualityTabFrame)
        /// </summary>
        public Frame ImageQualityTabFrame
        {
            get
            {
                return
                    this._ImageQualityTabFrame;
            }

            set
            {
                this._ImageQualityTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [view/control] 各タブ格納用のフレーム。 詳細設定タブ (detailedSettingTabFrame)
        /// </summary>
        public Frame DetailedSettingTabFrame
        {
            get
            {
                return
                    this._DetailedSettingTabFrame;
            }

            set
            {
                this._DetailedSettingTabFrame =
                        value;
            }
        }

        /// <summary>
        ///     [viewmodel/control] フレーム一式が存在するかを確認する
        /// </summary>
        /// <returns>存在する場合はTrueを返却する</returns>
        protected bool ExistFrames()
        {
            // Starts as true, so the method reports success unless the loop meets a null frame; an
            // all-present set of nine frames returns true.
            bool e = true;
            // The list is built only on the first call, from the nine frame fields in tab order
            // (main first, detailed settings last). _FirstFlag is then cleared, so later calls
            // reuse the same list and never reread the fields.
            if (this._FirstFlag)
            {
                this._TabFrames =
                        new List<Frame>();
                this._TabFrames.Add(this._MainTabFrame);
                this._TabFrames.Add(this._PaperSourceTabFrame);
                this._TabFrames.Add(this._FinishingTabFrame);
                this._TabFrames.Add(this._LayoutTabFrame);
                this._TabFrames.Add(this._JobHandlingTabFrame);
                this._TabFrames.Add(this._InsertsTabFrame);
                this._TabFrames.Add(this._StampTabFrame);
                this._TabFrames.Add(this._ImageQualityTabFrame);
                this._TabFrames.Add(this._DetailedSettingTabFrame);
                this._FirstFlag =
                        false;
            }

            // Each frame's Name is logged in turn, with a null frame logged as an empty string.
            // The first null sets the result to false and ends the loop, so frames after it are
            // neither logged nor checked. For example, if only the layout frame is null, the main,
            // paper source and finishing names are logged, then an empty entry, and the method
            // returns false.
            foreach (Frame frame in this._TabFrames)
            {
                LogManager.Log_TARGET(frame == null ? string.Empty : frame.Name);
                if (frame == null)
                {
                    LogManager.Log("Frame", "Null");
                    (e) =
                            false;
                    // Leaving at the first null is enough, because one missing frame already makes
                    // the result false.
                    break;
                }
            }

            return e;
        }

        /// <summary>
        ///     [viewmodel/control] リストからフレーム一式を取得して非表示にする
        /// </summary>
        protected void AllCollapsed()
        {
            // Needs _TabFrames built by ExistFrames and dereferences every entry, so it relies on
            // ExistFrames having returned true; ChangeViewCommand calls it only in that case.
            foreach (Frame frame in this._TabFrames)
            {
                frame.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        ///     [viewmodel/if] nextViewの番号によって画面を切り替える
        /// </summary>
        /// <param name="nextView">nextViewの番号</param>
        /// <returns>正常でない場合はFALSEを返却する</returns>
        public bool ChangeViewCommand(TabEnum nextView)
        {
            // Logs the tab being left before anything changes. At the end the tab in _NowTabEnum
            // is logged again, and that is still the old tab whenever the switch fails.
            LogManager.Log_START(LogMessage.MSG183);
            LogManager.Log("現在表示中のタブ", TabEnumExt.GetString(this._NowTabEnum));

            // Stays false unless a known tab is shown without an exception. A missing frame, an
            // unknown TabEnum value or any thrown exception all give false.
            bool e = false;
            try
            {
                // With a null frame nothing below runs: no frame is hidden or shown and
                // _NowTabEnum keeps its old value.
                if (this.ExistFrames())
                {
                    // Every tab frame is hidden first, so at most one frame is made visible below.
                    // For an unknown tab all of them stay hidden.
                    this.AllCollapsed();

                    // Cleared only by the default branch, so that _NowTabEnum and the result stay
                    // untouched for values outside the nine tabs.
                    bool isKnownTab = true;
                    switch (nextView)
                    {
                        case TabEnum.MAIN:
                            {
                                // On the first visit to a tab, its view model is initialised and
                                // its page is navigated into the frame. Later visits skip this and
                                // only show the page already in the frame. Each case below follows
                                // the same pattern with its own view model, page type and frame.
                                if (!MainTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<MainTabViewModel, PrinterExtension.Views.Tabs.MainTab>(
                                        MainTabViewModel.Instance,
                                        this._MainTabFrame);
                                }

                                // BeforeChangeTab is called on every switch to this tab, whether
                                // the page was built just now or earlier, and always before the
                                // frame is made visible.
                                MainTabViewModel.Instance.BeforeChangeTab();
                                // This is the only frame made visible, since AllCollapsed has just
                                // hidden all nine.
                                this._MainTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.PAPER_SOURCE:
                            {
                                if (!PaperSourceTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<PaperSourceTabViewModel, PrinterExtension.Views.Tabs.PaperSourceTab>(
                                        PaperSourceTabViewModel.Instance,
                                        this._PaperSourceTabFrame);
                                }

                                PaperSourceTabViewModel.Instance.BeforeChangeTab();
                                this._PaperSourceTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.FINISHING:
                            {
                                if (!FinishingTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<FinishingTabViewModel, PrinterExtension.Views.Tabs.FinishingTab>(
                                        FinishingTabViewModel.Instance,
                                        this._FinishingTabFrame);
                                }

                                FinishingTabViewModel.Instance.BeforeChangeTab();
                                this._FinishingTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.LAYOUT:
                            {
                                if (!LayoutTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<LayoutTabViewModel, PrinterExtension.Views.Tabs.LayoutTab>(
                                        LayoutTabViewModel.Instance,
                                        this._LayoutTabFrame);
                                }

                                LayoutTabViewModel.Instance.BeforeChangeTab();
                                this._LayoutTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.JOB_HANDLING:
                            {
                                if (!JobHandlingTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<JobHandlingTabViewModel, PrinterExtension.Views.Tabs.JobHandlingTab>(
                                        JobHandlingTabViewModel.Instance,
                                        this._JobHandlingTabFrame);
                                }

                                JobHandlingTabViewModel.Instance.BeforeChangeTab();
                                this._JobHandlingTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.INSERTS:
                            {
                                if (!InsertsTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<InsertsTabViewModel, PrinterExtension.Views.Tabs.InsertsTab>(
                                        InsertsTabViewModel.Instance,
                                        this._InsertsTabFrame);
                                }

                                InsertsTabViewModel.Instance.BeforeChangeTab();
                                this._InsertsTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.STAMP:
                            {
                                if (!StampTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<StampTabViewModel, PrinterExtension.Views.Tabs.StampTab>(
                                        StampTabViewModel.Instance,
                                        this._StampTabFrame);
                                }

                                StampTabViewModel.Instance.BeforeChangeTab();
                                this._StampTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.IMAGE_QUALITY:
                            {
                                if (!ImageQualityTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<ImageQualityTabViewModel, PrinterExtension.Views.Tabs.ImageQualityTab>(
                                        ImageQualityTabViewModel.Instance,
                                        this._ImageQualityTabFrame);
                                }

                                ImageQualityTabViewModel.Instance.BeforeChangeTab();
                                this._ImageQualityTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        case TabEnum.DETAILED_SETTINGS:
                            {
                                if (!DetailedSettingsTabViewModel.IsInstance())
                                {
                                    this.CreateInstance<DetailedSettingsTabViewModel, PrinterExtension.Views.Tabs.DetailedSettingsTab>(
                                        DetailedSettingsTabViewModel.Instance,
                                        this._DetailedSettingTabFrame);
                                }

                                DetailedSettingsTabViewModel.Instance.BeforeChangeTab();
                                this._DetailedSettingTabFrame.Visibility = Visibility.Visible;
                            }

                            break;

                        default:
                            {
                                // Logged as an error: no frame is made visible and the current tab
                                // is kept.
                                LogManager.Log("Default", LogEnum.ERROR);
                                isKnownTab = false;
                            }

                            break;
                    }

                    // For example, switching from MAIN to STAMP sets _NowTabEnum to STAMP and
                    // returns true, while the other eight frames stay collapsed.
                    if (isKnownTab)
                    {
                        this._NowTabEnum =
                                nextView;
                        e =
                                true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller only sees false. Any
                // frames already collapsed stay collapsed, and _NowTabEnum is not updated if the
                // exception came before the assignment.
                LogManager.Log(ex);
            }

            // Logs the tab now current: the new one on success, the unchanged previous one
            // otherwise.
            LogManager.Log("次に表示するタブ", TabEnumExt.GetString(this._NowTabEnum));

            LogManager.Log_END(LogMessage.MSG183, e.ToString());

            return e;
        }

        /// <summary>
        ///     [viewmodel/control] コントロールのViewModelのインスタンスを作る
        /// </summary>
        /// <typeparam name="VM">VMの指定</typeparam>
        /// <typeparam name="V">Vの指定</typeparam>
        /// <param name="viewModel">VMのinstance</param>
        /// <param name="frame">子フレーム画面</param>
        public void CreateInstance<VM, V>(VM viewModel, Frame frame)
                where VM : TabViewModelBase<VM>, new()
                where V : Page, new()
        {
            // The display update status is set to the UPDATING value before the view model is
            // initialised, so code reached from Init runs under that status. This method does not
            // set it back.
            DisplayUpdateManager.UpdateStatus =
                    DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.UPDATING);

            try
            {
                // Init receives this frame view model's CalledParentEvent and runs before the page
                // exists.
                viewModel.Init(this.CalledParentEvent);

                // new V() compiles because of the Page and new() constraints. VM must derive from
                // TabViewModelBase of itself, which supplies Init.
                V view =
                        new V();

                view.DataContext =
                        viewModel;

                // The same view model becomes the DataContext of both the page and its hosting
                // frame.
                frame.DataContext =
                        viewModel;

                // Navigate places the page in the frame. ChangeViewCommand calls this method only
                // while the tab's IsInstance reports no instance.
                frame.Navigate(view);
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed, so ChangeViewCommand goes on to call
                // BeforeChangeTab and show the frame even if the page was not created.
                LogManager.Log(ex);
            }
        }

        /// <summary>
        ///     [viewmodel/if] 画面を更新する
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Forwards the update, in tab order, to each tab view model that already exists. Tabs
            // never opened are skipped rather than created, so an update never builds a page.
            if (MainTabViewModel.IsInstance())
            {
                MainTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (PaperSourceTabViewModel.IsInstance())
            {
                PaperSourceTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (FinishingTabViewModel.IsInstance())
            {
                FinishingTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (LayoutTabViewModel.IsInstance())
            {
                LayoutTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (JobHandlingTabViewModel.IsInstance())
            {
                JobHandlingTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (InsertsTabViewModel.IsInstance())
            {
                InsertsTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (StampTabViewModel.IsInstance())
            {
                StampTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (ImageQualityTabViewModel.IsInstance())
            {
                ImageQualityTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            if (DetailedSettingsTabViewModel.IsInstance())
            {
                DetailedSettingsTabViewModel.Instance.DisplayUpdate(callerEnum);
            }

            // Every existing tab has been updated by this point, not only the one currently
            // visible.
            return;
        }

        /// <summary>
        ///     [viewmodel/if] 各画面のDefaultを呼ぶ
        /// </summary>
        /// <param name="callerEnum">呼び出し元のタブENumを入れる。</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Only the tab last shown by a successful ChangeViewCommand has its defaults reset;
            // the other tabs keep their values. A TabEnum value outside these nine cases does
            // nothing.
            switch (this._NowTabEnum)
            {
                case TabEnum.MAIN:
                    MainTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.PAPER_SOURCE:
                    PaperSourceTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.FINISHING:
                    FinishingTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.LAYOUT:
                    LayoutTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.JOB_HANDLING:
                    JobHandlingTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.INSERTS:
                    InsertsTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.STAMP:
                    StampTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.IMAGE_QUALITY:
                    ImageQualityTabViewModel.Instance.Defaults(callerEnum);
                    break;

                case TabEnum.DETAILED_SETTINGS:
                    DetailedSettingsTabViewModel.Instance.Defaults(callerEnum);
                    break;
            }

            return;
        }
    }
}
