/*
 * Hosts the custom paper area inside the custom paper dialog. Init gives the area two events: its
 * parent events come back to this frame, and its root events go to the custom paper dialog view
 * model. Init then runs the base initialization. DisplayUpdate and Defaults pass the caller value
 * on to that area.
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
    /// 印刷ドライバ v4.0 のフレーム"ユーザー設定用紙（ダイアログ用）"のビューモデル。
    /// </summary>
    internal class ControllerDialogFrameViewModel_CustomPaper : FrameViewModelBase<ControllerDialogFrameViewModel_CustomPaper>
    {
        /// <summary>
        /// 初期化メソッド。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // The dialog view model is fetched here only so its CalledRootEvent can be handed to
            // the area as the root event target. The dialog itself is not initialized in this
            // method.
            var customPaperDialogViewModel = ViewModelBase<CustomPaperDialogViewModel>.Instance;

            // 各領域のビューモデルの初期化
            ViewModelBase<CustomPaperAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                rootEvent: new DelegateEvent(customPaperDialogViewModel.CalledRootEvent));

            // Base initialization runs only after the area has its events, and it receives this
            // frame's own parent, display update and root events unchanged.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示を更新する。（※フレーム用エリアビューモデルからの呼び出しは無し。ビューへのアタッチ・デタッチのため）
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定。</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // ユーザー設定用紙領域のビューモデルの表示更新を順次呼び出し
            ViewModelBase<CustomPaperAreaViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// フレームをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // ユーザー設定用紙領域のビューモデルのデフォルトを順次呼び出し
            ViewModelBase<CustomPaperAreaViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
