/*
 * Area view model for the zoom area whose display refresh and default reset both forward the
 * caller value to ZoomViewModel.Instance.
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

    internal class ZoomAreaViewModel : AreaViewModelBase<ZoomAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            ZoomViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            // The reset is delegated unconditionally to the one child. This area holds no settings
            // itself and does not override Init.
            ZoomViewModel.Instance.Defaults(callerEnum);
        }
    }
}
