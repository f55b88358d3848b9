/*
 * Holds a stamp area and a watermark dialog. Init runs base initialization and initializes the
 * dialog only when UserControlModelsManager reports that watermark models were created.
 * DisplayUpdate refreshes the stamp area when no dialog is open and the watermark dialog
 * otherwise. Defaults resets the area, then the page watermark index model, then the dialog.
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
    /// 印刷ドライバ v4.0 のタブ"透かし"のビューモデル。
    /// </summary>
    internal class StampTabViewModel : TabViewModelBase<StampTabViewModel>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Base initialization runs before the watermark model check, so the tab itself is set
            // up whichever way that check goes.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // CreateWatermarkModels is called on every Init, and the dialog is wired to this tab
            // only when it returns true.
            if (SingletonManagerBase<UserControlModelsManager>.Instance.CreateWatermarkModels())
            {
                // The dialog gets only a parent event, which points at this tab, and its other
                // events stay at their defaults.
                ViewModelBase<WatermarkDialogViewModel>.Instance.Init(
                    parentEvent: new DelegateEvent(this.CalledParentEvent));
            }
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
                // スタンプ領域のビューモデルの表示更新を順次呼び出し
                ViewModelBase<StampAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            }
            else
            {
                // 透かし設定のビューモデルの表示更新を順次呼び出し
                ViewModelBase<WatermarkDialogViewModel>.Instance.DisplayUpdate(callerEnum);
            }
        }

        /// <summary>
        /// タブをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // スタンプ領域のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<StampAreaViewModel>.Instance.Defaults(callerEnum);

            // 変更通知プロパティを持つモデルを使用する場合は、モデルのデフォルトメソッドを呼ぶ。
            // 持たない場合は直接デフォルト値を設定する。
            SingletonModelBase<UserControlModels>.Instance.PageWatermarkIndex.Default();

            // 透かし設定のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<WatermarkDialogViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
