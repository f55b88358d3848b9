/*
 * Bottom-button dialog base that points the display-update and root delegates at its own handlers.
 * It initialises the shared footer frame view model so footer button events come back to
 * CalledRootEvent, then loads its layout entries.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// ViewModel
    /// 全てのダイアログのViewModelのベースとなるクラス( ボタンが下にある版 ）.
    /// </summary>
    /// <typeparam name="T">ViewModelBase</typeparam>
    internal class DialogViewModelBase_Sub<T> : DialogViewModelBaseBase<T> where T : ViewModelBase<T>, new()
    {
        #region Override

        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            DisplayUpdateEvent = new DelegateEvent(CalledDisplayUpdate);

            // Any rootEvent passed in is replaced, so root events always reach this dialog's
            // CalledRootEvent.
            rootEvent = new DelegateEvent(CalledRootEvent);
            ViewModelBase<FooterDialogFrameViewModel_Sub>.Instance.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(CalledRootEvent));

            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // Loaded after base.Init. The dialog entry is looked up by runtime class name, so each
            // subclass name must match a layout entry.
            _Dialogs = _ConfigurationLayout.Dialogs;
            _Dialog = SingletonModelBase<ConfigurationLayout>.Instance.Dialogs.GetDialog(GetType().Name);
        }

        #endregion Override
    }
}
