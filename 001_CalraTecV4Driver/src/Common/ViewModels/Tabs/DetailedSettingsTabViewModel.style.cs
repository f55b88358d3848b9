/*
 * Tab for detailed settings that owns the other settings dialog. Init runs the base initialization
 * first and then wires the dialog so its parent events come back to this tab. DisplayUpdate
 * refreshes either the tab's other settings area or, while a dialog is open, the dialog view
 * model, never both. The branch is chosen by DialogManager.IsDialogOpen as converted by
 * DisplayUpdateStatusEnumExt.GetBool. Defaults resets both the area and the dialog regardless of
 * dialog state.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
    /// <summary>
    /// 印刷ドライバ v4.0 のタブ"詳細設定"のビューモデル。
    /// </summary>
    internal class DetailedSettingsTabViewModel : TabViewModelBase<DetailedSettingsTabViewModel>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Unlike the dialog frames, this tab initializes itself before its dialog. The dialog
            // receives only a parent event, so its display update and root events stay at their
            // defaults.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
            
            // ダイアログのビューモデルの初期化
            ViewModelBase<OtherSettingsDialogViewModel>.Instance.Init(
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
                // その他領域のビューモデルの表示更新を順次呼び出し
                ViewModelBase<OtherSettingsAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            }
            else
            {
                // その他設定のビューモデルの表示更新を順次呼び出し
                ViewModelBase<OtherSettingsDialogViewModel>.Instance.DisplayUpdate(callerEnum);
            }
        }

        /// <summary>
        /// タブをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // その他領域のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<OtherSettingsAreaViewModel>.Instance.Defaults(callerEnum);

            // その他設定のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<OtherSettingsDialogViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
