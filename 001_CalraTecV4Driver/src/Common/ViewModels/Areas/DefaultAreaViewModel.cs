/*
 * Area for the general-purpose buttons: favourites, save, delete and default. It refreshes those
 * four control singletons together and sends any event raised inside the area on to the root
 * handler. Defaults is not overridden here, so the base class behaviour applies when the area is
 * reset.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 汎用エリアのViewModelクラス
    /// </summary>
    internal class DefaultAreaViewModel : AreaViewModelBase<DefaultAreaViewModel>
    {
        /// <summary>
        /// 画面表示更新
        /// </summary>
        /// <param name="callerEnum">呼出元特定用列挙型</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refreshes the four button controls in this fixed order, using the caller value as
            // given.
            FavoritesViewModel.Instance.DisplayUpdate(callerEnum);
            SaveViewModel.Instance.DisplayUpdate(callerEnum);
            DeleteViewModel.Instance.DisplayUpdate(callerEnum);
            DefaultViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 親Viewからのイベント
        /// </summary>
        /// <param name="callEventModel"></param>
        /// <returns></returns>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            // Events from child controls go to CallRootEvent rather than CallParentEvent, and the
            // root handler's result is returned as the result of this call.
            return CallRootEvent(callEventModel);
        }
    }
}
