/*
 * Area holding the even-page X and Y position controls. In Init, each control singleton is wired
 * to this area and to the print position dialog, and then given its model from the shared
 * UserControlModels. The area's own base initialisation runs after that. Later refresh and reset
 * calls go to both controls, X before Y. It also exposes a frame label from the resource manager
 * and a background colour from the colour manager for its view.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 偶数ページエリア
    /// </summary>
    internal class EvenPageAreaViewModel : AreaViewModelBase<EvenPageAreaViewModel>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parentEvent">親ViewModelのEvent</param>
        /// <param name="displayUpdateEvent">表示更新用のEvent</param>
        /// <param name="rootEvent">Root要素への登録Event</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Both the model store and the dialog view model are shared singletons, so every
            // control wired here sees the same instances.
            var userControlModels = UserControlModels.Instance;
            var printPositionDialogViewModel = ViewModels.Base.ViewModelBase<PrintPositionDialogViewModel>.Instance;

            //偶数X
            {
                // The model comes from the shared store, so any change made by the control lands
                // in that shared model object.
                var model = userControlModels.EvenX;
                var viewModel = ViewModelBase<EvenXViewModel>.Instance;
                // The parent event is this area's CalledParentEvent, so events from the control
                // pass through this area. The display-update slot is null. The root event is the
                // print position dialog's CalledRootEvent, not this area's root.
                viewModel.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(printPositionDialogViewModel.CalledRootEvent));
                // The control is initialised first and given its model second; the Y block below
                // follows the same order.
                viewModel.SetModel(model);
            }

            //偶数Y
            {
                var model = userControlModels.EvenY;
                var viewModel = ViewModelBase<EvenYViewModel>.Instance;
                viewModel.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(printPositionDialogViewModel.CalledRootEvent));
                viewModel.SetModel(model);
            }

            // Base initialisation runs after both controls have been wired and given their models.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 枠ラベル
        /// </summary>
        public string FrameLabel
        {
            // Looked up on every read, so the label comes from the resource manager each time it
            // is bound.
            get { return ResourcesManager.Instance.GetString(ResourcesEnum.EVEN_FRAME_LABEL); }
        }

        /// <summary>
        /// 枠ラベルの背景色
        /// </summary>
        public string FrameLabelBackground
        {
            // Also read fresh on each access, so the frame label backdrop matches the window
            // colour the colour manager reports at that moment.
            get { return ColorManager.GetWindowColor(); }
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum">呼出元特定用列挙型</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // X is refreshed before Y; both get the same caller value.
            EvenXViewModel.Instance.DisplayUpdate(callerEnum);
            EvenYViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum">呼出元特定用列挙型</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets both coordinates in the same X-then-Y order as the refresh.
            EvenXViewModel.Instance.Defaults(callerEnum);
            EvenYViewModel.Instance.Defaults(callerEnum);
        }
    }
}
