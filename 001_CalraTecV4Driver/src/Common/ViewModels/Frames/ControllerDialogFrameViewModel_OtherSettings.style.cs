/*
 * Groups four areas of the other settings dialog: input resolution, reduction method, printable
 * area and job name shortening. Init gives each area the same pair of events, with parent events
 * routed to this frame and root events to the other settings dialog view model, and then runs the
 * base initialization. DisplayUpdate and Defaults pass the caller value to the four areas in a
 * fixed order, the same order Init uses.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// 印刷ドライバ v4.0 のフレーム"その他設定（ダイアログ用）"のビューモデル。
    /// </summary>
    internal class ControllerDialogFrameViewModel_OtherSettings : FrameViewModelBase<ControllerDialogFrameViewModel_OtherSettings>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Fetched once and shared by all four area initializations below, so every area
            // reports its root events to the same dialog view model.
            var otherSettingsDialogViewModel = ViewModelBase<OtherSettingsDialogViewModel>.Instance;

            // 各領域のビューモデルの初期化
            ViewModelBase<InputResolutionAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                rootEvent: new DelegateEvent(otherSettingsDialogViewModel.CalledRootEvent));

            // Each area gets new DelegateEvent wrappers around the same two methods, and
            // displayUpdateEvent is left at its default of null.
            ViewModelBase<ReductionMethodAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                rootEvent: new DelegateEvent(otherSettingsDialogViewModel.CalledRootEvent));

            ViewModelBase<PrintableAreaAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                rootEvent: new DelegateEvent(otherSettingsDialogViewModel.CalledRootEvent));

            ViewModelBase<JobNameShorteningAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                rootEvent: new DelegateEvent(otherSettingsDialogViewModel.CalledRootEvent));

            // The areas are wired before base initialization, which receives this frame's own
            // incoming events unchanged.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示を更新する。（※フレーム用エリアビューモデルからの呼び出しは無し。ビューへのアタッチ・デタッチのため）
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定。</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 各領域のビューモデルの表示更新を順次呼び出し
            ViewModelBase<InputResolutionAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            // Each area is refreshed in turn with the same caller value, and no area is skipped
            // based on state.
            ViewModelBase<ReductionMethodAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<PrintableAreaAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<JobNameShorteningAreaViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// フレームをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // 各領域のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<InputResolutionAreaViewModel>.Instance.Defaults(callerEnum);
            // Defaults follows the same four-area sequence as DisplayUpdate and does not itself
            // call DisplayUpdate afterwards.
            ViewModelBase<ReductionMethodAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<PrintableAreaAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<JobNameShorteningAreaViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
