/*
 * Area view model for the zoom settings area that binds the zoom percent and reference point child
 * view models to their UserControlModels entries and to the event chain. Init wires each child to
 * the ZoomSettingsAreaViewModel singleton's CalledParentEvent and the zoom dialog's
 * CalledRootEvent, and then runs the base Init. DisplayUpdate and Defaults pass the call to the
 * two children in the same order.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    using System.Windows;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.Models.Base;
    using CalraTec.V4Driver.Common.ViewModels.Base;
    using CalraTec.V4Driver.Common.ViewModels.Controls;
    using CalraTec.V4Driver.Common.ViewModels.Dialogs;
    using CalraTec.V4Driver.Common.Models.Controls;

    internal class ZoomSettingsAreaViewModel : AreaViewModelBase<ZoomSettingsAreaViewModel>
    {
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // シングルトンModel取得
            var um = UserControlModels.Instance;

            // シングルトンViewModel取得
            var zd = ZoomDialogViewModel.Instance;
            var zsa = ZoomSettingsAreaViewModel.Instance;
            
            // ズーム関連
            var zp = um.ZoomPercent;
            // Init comes before SetModel for each child, with null as the display update event,
            // which mirrors the custom paper area's wiring.
            ZoomPercentViewModel.Instance.Init(zsa.CalledParentEvent, null, zd.CalledRootEvent);
            ZoomPercentViewModel.Instance.SetModel(zp);
            var rp = um.ReferencePoint;
            ReferencePointViewModel.Instance.Init(zsa.CalledParentEvent, null, zd.CalledRootEvent);
            ReferencePointViewModel.Instance.SetModel(rp);

            // Base Init runs last, after both children are connected, using the events passed in
            // to this method.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            ZoomPercentViewModel.Instance.DisplayUpdate(callerEnum);
            ReferencePointViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ZoomPercentViewModel.Instance.Defaults(callerEnum);
            ReferencePointViewModel.Instance.Defaults(callerEnum);
        }
    }
}
