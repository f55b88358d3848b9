/*
 * Has no Init override, so the base initialization applies unchanged. DisplayUpdate refreshes the
 * output size, paper tray, paper type and paper type note areas in that order, without checking
 * for an open dialog.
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
    /// 印刷ドライバ v4.0 のタブ"給紙"のビューモデル。
    /// </summary>
    internal class PaperSourceTabViewModel : TabViewModelBase<PaperSourceTabViewModel>
    {
        /// <summary>
        /// 表示を更新する。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定。</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // There is no dialog-state branch here, so these areas are refreshed whether or not a
            // dialog is open.
            ViewModelBase<OutputSizeAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<PaperTrayAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<PaperTypeAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<PaperTypeNoteAreaViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// タブをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Defaults first resets the zoom area, which this tab's DisplayUpdate does not
            // refresh. The other four areas follow in display order.
            ViewModelBase<ZoomAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<OutputSizeAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<PaperTrayAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<PaperTypeAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<PaperTypeNoteAreaViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
