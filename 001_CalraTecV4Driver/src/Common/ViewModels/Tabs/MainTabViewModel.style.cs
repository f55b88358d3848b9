/*
 * Covers ten areas and two dialogs, zoom and custom paper. Init runs base initialization and then
 * wires both dialogs so their parent events return to this tab. DisplayUpdate picks one of two
 * separate sets: the ten areas when no dialog is open, or the two dialog view models when one is.
 * Defaults resets the ten areas and then both dialogs, with no dialog-state check.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
    /// <summary>
    /// 印刷ドライバ v4.0 のタブ"メイン"のビューモデル。
    /// </summary>
    internal class MainTabViewModel : TabViewModelBase<MainTabViewModel>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // The tab initializes itself before its dialogs, which is the reverse of the dialog
            // frames; those wire their areas before base initialization.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // ダイアログのビューモデルの初期化
            ViewModelBase<ZoomDialogViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent));

            // The custom paper dialog is initialized after the zoom dialog. The custom paper frame
            // fetches this same dialog view model through Instance to route its area's root
            // events.
            ViewModelBase<CustomPaperDialogViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent));
        }

        /// <summary>
        /// 表示を更新する。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定。</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // ダイアログが開いていなければ
            if (DisplayUpdateStatusEnumExt.GetBool(DialogManager.IsDialogOpen) == false)
            {
                // メイン領域のビューモデルの表示更新を順次呼び出し
                ViewModelBase<CopiesAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                // The areas are refreshed in a fixed order, from copies through color mode, and
                // each gets the same caller value.
                ViewModelBase<OriginalSizeAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<OutputSizeAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<OrientationAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<ZoomAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<TwoSidedPrintingAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<NUpAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<StapleAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<DocumentFilingAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<ColorModeAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            }
            else
            {
                // ダイアログのビューモデルの表示更新を順次呼び出し
                ViewModelBase<ZoomDialogViewModel>.Instance.DisplayUpdate(callerEnum);
                // When a dialog is open, both dialog view models are refreshed, because the check
                // yields only a single true or false and does not say which dialog is open.
                ViewModelBase<CustomPaperDialogViewModel>.Instance.DisplayUpdate(callerEnum);
            }
        }

        /// <summary>
        /// タブをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // メイン領域のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<CopiesAreaViewModel>.Instance.Defaults(callerEnum);
            // The reset order matches the display order above, so adding an area means editing
            // both lists.
            ViewModelBase<OriginalSizeAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<OutputSizeAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<OrientationAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<ZoomAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<TwoSidedPrintingAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<NUpAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<StapleAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<DocumentFilingAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<ColorModeAreaViewModel>.Instance.Defaults(callerEnum);

            // ダイアログのビューモデルのデフォルトを順次呼び出し
            ViewModelBase<ZoomDialogViewModel>.Instance.Defaults(callerEnum);
            // The dialogs are reset last, after all the areas, and in the same order as Init.
            ViewModelBase<CustomPaperDialogViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
