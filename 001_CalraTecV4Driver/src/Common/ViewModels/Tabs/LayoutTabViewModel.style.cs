/*
 * Drives four layout areas and the print position dialog. Init runs base initialization and then
 * wires the dialog with this tab as its parent event target. When no dialog is open, DisplayUpdate
 * refreshes the two-sided printing, booklet, N-up and print position areas in that order; when one
 * is open, it refreshes only the print position dialog. Defaults resets all four areas and then
 * the dialog.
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
    /// 印刷ドライバ v4.0 のタブ"レイアウト"のビューモデル。
    /// </summary>
    internal class LayoutTabViewModel : TabViewModelBase<LayoutTabViewModel>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Base initialization comes first here. The print position dialog is then given only a
            // parent event, which leaves its other events at their defaults.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // ダイアログのビューモデルの初期化
            ViewModelBase<PrintPositionDialogViewModel>.Instance.Init(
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
                // レイアウトのビューモデルの表示更新を順次呼び出し
                ViewModelBase<TwoSidedPrintingAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                // The two-sided printing and N-up areas are also refreshed by the main tab,
                // through the same ViewModelBase Instance accessors.
                ViewModelBase<BookletAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<NUpAreaViewModel>.Instance.DisplayUpdate(callerEnum);
                ViewModelBase<PrintPositionAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            }
            else
            {
                // ダイアログのビューモデルの表示更新を順次呼び出し
                ViewModelBase<PrintPositionDialogViewModel>.Instance.DisplayUpdate(callerEnum);
            }
        }

        /// <summary>
        /// タブをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // レイアウトのビューモデルのデフォルトを順次呼び出し
            ViewModelBase<TwoSidedPrintingAreaViewModel>.Instance.Defaults(callerEnum);
            // The resets follow the display order. The dialog is reset after the areas whether or
            // not it is open, because Defaults has no dialog-state check.
            ViewModelBase<BookletAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<NUpAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<PrintPositionAreaViewModel>.Instance.Defaults(callerEnum);

            // ダイアログのビューモデルのデフォルトを順次呼び出し
            ViewModelBase<PrintPositionDialogViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
