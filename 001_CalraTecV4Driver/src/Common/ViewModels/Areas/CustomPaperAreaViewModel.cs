/*
 * Area view model for the custom paper area that wires three child view models (width, length,
 * unit) to their models in UserControlModels and to the event chain. Init connects each child to
 * the CustomPaperAreaViewModel singleton's CalledParentEvent and to the custom paper dialog's
 * CalledRootEvent, and then runs the base Init. DisplayUpdate and Defaults then pass the call to
 * the same three children in the same order.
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

    internal class CustomPaperAreaViewModel : AreaViewModelBase<CustomPaperAreaViewModel>
    {
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // シングルトンModel取得
            var um = UserControlModels.Instance;

            // シングルトンViewModel取得
            var cpd = CustomPaperDialogViewModel.Instance;
            var cpa = CustomPaperAreaViewModel.Instance;
            
            //　ユーザサイズ用
            var cw = um.ShCustomWidth;
            // Each child gets Init before SetModel, with null as its display update event. Its
            // parent event comes from the area singleton and its root event from the dialog
            // singleton.
            CustomWidthViewModel.Instance.Init(cpa.CalledParentEvent, null, cpd.CalledRootEvent);
            CustomWidthViewModel.Instance.SetModel(cw);
            var cl = um.ShCustomLength;
            CustomLengthViewModel.Instance.Init(cpa.CalledParentEvent, null, cpd.CalledRootEvent);
            CustomLengthViewModel.Instance.SetModel(cl);
            var cu = um.CustomUnit;
            CustomUnitViewModel.Instance.Init(cpa.CalledParentEvent, null, cpd.CalledRootEvent);
            CustomUnitViewModel.Instance.SetModel(cu);

            // The base Init runs only after all three children are wired, using the parent,
            // display update and root events that were passed in.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            CustomWidthViewModel.Instance.DisplayUpdate(callerEnum);
            CustomLengthViewModel.Instance.DisplayUpdate(callerEnum);
            CustomUnitViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            CustomWidthViewModel.Instance.Defaults(callerEnum);
            CustomLengthViewModel.Instance.Defaults(callerEnum);
            CustomUnitViewModel.Instance.Defaults(callerEnum);
        }
    }
}
