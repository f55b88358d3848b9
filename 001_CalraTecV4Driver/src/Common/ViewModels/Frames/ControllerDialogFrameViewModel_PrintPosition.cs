/*
 * Frame view model for the paper-margin dialog, which sets up, refreshes and resets four shared
 * child view models: the kind area, the margin-shift area, and the margin-shift and custom tabs.
 * It also decides which settings area is shown, from the Id of the item selected in
 * UserControlModels.Instance.PrintPositionKind. MARGIN_SHIFT shows the margin-shift area, CUSTOM
 * shows the custom area, and any other kind hides both. Init hands every child this frame's
 * CalledParentEvent and the dialog's root event. ChangeKind recomputes the two visibility flags
 * and raises change notification. DisplayUpdate calls ChangeKind before refreshing the children.
 */
using System;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.ViewModels.Tabs;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// 用紙余白 画面のフレーム画面ビューモデルクラス
    /// </summary>
    internal class ControllerDialogFrameViewModel_PrintPosition : FrameViewModelBase<ControllerDialogFrameViewModel_PrintPosition>
    {
        #region メンバ変数
        /// <summary>
        /// Backing value for MarginShiftArea_Visibility; it is written by ChangeKind and Init, and
        /// no setter here raises a notification for it.
        /// </summary>
        private VisibilityEnum _MarginShiftArea_Visibility;
        /// <summary>
        /// Backing value for CustomArea_Visibility; it is always set to Collapsed together with the
        /// margin-shift flag before one of the two is made Visible.
        /// </summary>
        private VisibilityEnum _CustomArea_Visibility;

        #endregion                                  // メンバ変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControllerDialogFrameViewModel_PrintPosition()
        {
        }

        #endregion                                  // コンストラクタ

        #region メソッド
        /// <summary>
        /// PrintPositionDialogWindowをロードした順番で呼ばれる
        /// </summary>
        /// <param name="parentEvent">VM初期化イベント</param>
        /// <param name="displayUpdateEvent">画面更新イベント</param>
        /// <param name="rootEvent">ROOT更新イベント</param>
        public override void Init(DelegateEvent parentEvent,
            DelegateEvent displayUpdateEvent = null,
            DelegateEvent rootEvent = null)
        {
            // The dialog singleton is read only to pass its CalledRootEvent to each child.
            PrintPositionDialogViewModel printPositionDialogViewModel =
                PrintPositionDialogViewModel.Instance;

            // 子画面（独立画面）を初期化（本画面のInitメソッドの前に呼ぶこと）
            PrintPositionKindAreaViewModel.Instance.Init(
                this.CalledParentEvent,
                null,
                printPositionDialogViewModel.CalledRootEvent);

            // Each child receives null as its display-update event, so this frame's DisplayUpdate
            // is what refreshes the children.
            MarginShiftAreaViewModel.Instance.Init(
                this.CalledParentEvent,
                null,
                printPositionDialogViewModel.CalledRootEvent);

            // 子のタブコントロール（ViewModelBase継承）を初期化
            MarginShiftTabViewModel_Dialog.Instance.Init(
                this.CalledParentEvent,
                null,
                printPositionDialogViewModel.CalledRootEvent);

            // The custom tab is initialized here, but it has no area counterpart in this frame;
            // its visibility is held in the custom-area flag.
            CustomTabViewModel_Dialog.Instance.Init(
                this.CalledParentEvent,
                null,
                printPositionDialogViewModel.CalledRootEvent);

            // 初期化
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // Runs after base.Init, so the visibility flags are set and notified once the base
            // setup has finished, provided the kind model passes IsAllUsable.
            this.ChangeKind();

            // 種類別にエリアの表示を設定
            var printPositionKind = UserControlModels.Instance.PrintPositionKind;
            // A second pass keyed on CreateStatus alone; when the kind model was not created, both
            // flags keep whatever values they already had.
            if (printPositionKind.CreateStatus.GetBool())
            {
                // For example, an Id that maps to CUSTOM leaves the margin-shift flag Collapsed
                // and the custom flag Visible.
                var schemaValue = SchemaName.PrintPositionSNExt.GetEnum(
                    printPositionKind.SelectedItemSource.Id);

                // Both flags are reset before the switch, so a kind such as INIT hides both areas.
                _MarginShiftArea_Visibility = VisibilityEnum.Collapsed;
                _CustomArea_Visibility = VisibilityEnum.Collapsed;

                // This block writes the fields directly and does not call SetPropertyChanged
                // itself.
                switch (schemaValue)
                {
                    case SchemaName.PrintPositionSN.MARGIN_SHIFT:
                        _MarginShiftArea_Visibility =
                            VisibilityEnum.Visible;
                        break;

                    case SchemaName.PrintPositionSN.CUSTOM:
                        _CustomArea_Visibility =
                            VisibilityEnum.Visible;
                        break;
                }
            }
        }
        #region SetPropertyChanged
        /// <summary>
        /// プロパティ操作
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // The base notifications are sent first, and then the two area-visibility names are
            // sent in one call.
            base.SetPropertyChanged();

            this.SendPropertyChanged(
                ViewModelPropertyName.VISIBILITY_MARGIN_SHIFT_AREA,
                ViewModelPropertyName.VISIBILITY_CUSTOM_AREA);
        }

        #endregion                                    // SetPropertyChanged
        #region DisplayUpdate
        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="callerEnum">呼出元</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refreshes the visibility before the children update, so the view has the current
            // area choice when they redraw.
            this.ChangeKind();

            // 子画面（独立画面）を更新
            PrintPositionKindAreaViewModel.Instance.DisplayUpdate(callerEnum);
            // The refresh order is: kind area, margin-shift area, then the two tabs. It mirrors
            // the order in Init.
            MarginShiftAreaViewModel.Instance.DisplayUpdate(callerEnum);

            // 子のタブコントロール（ViewModelBase継承）を更新
            MarginShiftTabViewModel_Dialog.Instance.DisplayUpdate(callerEnum);
            CustomTabViewModel_Dialog.Instance.DisplayUpdate(callerEnum);
        }
        #endregion                                    // DisplayUpdate

        #region Defaults
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum">呼出元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Nothing is reset while the kind model has not been created.
            var printPositionKind = UserControlModels.Instance.PrintPositionKind;
            if (!printPositionKind.CreateStatus.GetBool())
            {
                return;
            }

            // A reset coming from any caller other than DEFAULT touches only the children of the
            // currently selected kind. It never resets the kind area itself.
            if (callerEnum != CallerEnum.DEFAULT)
            {
                var schemaValue = SchemaName.PrintPositionSNExt.GetEnum(
                    printPositionKind.SelectedItemSource.Id);

                // MARGIN_SHIFT resets the margin-shift area and its tab, and CUSTOM resets only
                // the custom tab. Each branch returns, so the full reset below runs only for
                // DEFAULT.
                switch (schemaValue)
                {
                    case SchemaName.PrintPositionSN.MARGIN_SHIFT:
                        MarginShiftAreaViewModel.Instance.Defaults(callerEnum);
                        MarginShiftTabViewModel_Dialog.Instance.Defaults(callerEnum);
                        return;

                    case SchemaName.PrintPositionSN.CUSTOM:
                        CustomTabViewModel_Dialog.Instance.Defaults(callerEnum);
                        return;

                    // No child is reset for INIT or for an unrecognized kind.
                    case SchemaName.PrintPositionSN.INIT:
                    default:
                        return;
                }
            }

            // 子画面（独立画面）を更新
            PrintPositionKindAreaViewModel.Instance.Defaults(callerEnum);
            // For a DEFAULT reset, all four children are reset whatever kind is selected, in the
            // same order as in Init.
            MarginShiftAreaViewModel.Instance.Defaults(callerEnum);

            // 子のタブコントロール（ViewModelBase継承）を更新
            MarginShiftTabViewModel_Dialog.Instance.Defaults(callerEnum);
            CustomTabViewModel_Dialog.Instance.Defaults(callerEnum);
        }
        #endregion                                    // Defaults
        /// <summary>
        /// ビューの項目の表示・非表示切換
        /// </summary>
        public void ChangeKind()
        {
            // Any exception raised while reading the kind or notifying is logged and swallowed.
            // The flags may then already be Collapsed without a notification having gone out.
            try
            {
                // Reads the shared kind model on every call instead of caching it, so the latest
                // selection decides the visibility.
                var uis =
                    UserControlModels.Instance.PrintPositionKind;

                // The switch below notifies for every kind, so the Collapsed values written just
                // after this check are pushed to the view as well.
                if (!UserControlModelsManager.IsAllUsable(uis))
                {
                    return;
                }

                // The selected item's Id is mapped to a PrintPositionSN value; unknown values land
                // in the default branch, which hides both areas.
                var schemaValue = SchemaName.PrintPositionSNExt.GetEnum(
                    uis.SelectedItemSource.Id);

                // まずは各エリアを非表示にしておく
                _MarginShiftArea_Visibility = VisibilityEnum.Collapsed;
                _CustomArea_Visibility = VisibilityEnum.Collapsed;

                // 種類別に表示を設定
                switch (schemaValue)
                {
                    case SchemaName.PrintPositionSN.MARGIN_SHIFT:
                        _MarginShiftArea_Visibility =
                            VisibilityEnum.Visible;
                        break;

                    case SchemaName.PrintPositionSN.CUSTOM:
                        _CustomArea_Visibility =
                            VisibilityEnum.Visible;
                        break;

                    default:
                        break;
                }

                // Notification is sent once, after both flags hold their final values, whichever
                // kind was chosen.
                this.SetPropertyChanged();
            }
            catch (Exception ex)
            {
                // The error is only logged; the caller carries on as if ChangeKind had succeeded.
                LogManager.Log(ex);
            }
        }
        #endregion                                  // メソッド

        #region 初期化
        /// <summary>
        /// 親画面から呼ばれる
        /// </summary>
        /// <param name="callEventModel">呼出元モデルクラス</param>
        /// <returns>実行結果</returns>
        public override bool CalledParentEvent(Models.CallEventModel callEventModel)
        {
            // This is the parent event handed to all four children; only a report tagged
            // MARGIN_SHIFT triggers work here.
            switch (callEventModel.Caller)
            {
                case CallerEnum.MARGIN_SHIFT:
                    // The event model is passed to the margin-shift tab so that it restores its
                    // user control models from it.
                    MarginShiftTabViewModel_Dialog.Instance
                        .RollbackUserControlModels(callEventModel);
                    break;
            }

            // The result is true for every caller, including those this switch ignores.
            return true;
        }
        #endregion                                    // 初期化

        #region プロパティ
        #region MarginShiftArea_Visibility
        /// <summary>
        /// 表示非表示
        /// </summary>
        public VisibilityEnum MarginShiftArea_Visibility
        {
            get
            {
                // The getter exposes the flag computed in ChangeKind or Init.
                return this._MarginShiftArea_Visibility;
            }

            set
            {
                // Assigning through the setter does not raise a change notification; notification
                // happens only through SetPropertyChanged.
                this._MarginShiftArea_Visibility = value;
            }
        }
        #endregion                                  // MarginShiftArea_Visibility
        #region CustomArea_Visibility
        /// <summary>
        /// 表示非表示
        /// </summary>
        public VisibilityEnum CustomArea_Visibility
        {
            get
            {
                // The getter exposes the custom-area flag, which is Visible only when the selected
                // kind is CUSTOM.
                return this._CustomArea_Visibility;
            }

            set
            {
                // Like the margin-shift setter, this stores the value without notifying the view.
                this._CustomArea_Visibility = value;
            }
        }
        #endregion                                  // CustomArea_Visibility
        #endregion                                  // プロパティ
    }
}
