/*
 * Dialog counterpart of the general-purpose area; its only behaviour is to send events from its
 * children to the root handler.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 汎用エリアのViewModelクラス
    /// </summary>
    internal class DefaultAreaViewModel_Dialog : AreaViewModelBase<DefaultAreaViewModel_Dialog>
    {
        /// <summary>
        /// 親Viewからのイベント
        /// </summary>
        /// <param name="callEventModel"></param>
        /// <returns></returns>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            // Uses CallRootEvent rather than the parent chain, and returns the root handler's
            // result as the result of this call.
            return CallRootEvent(callEventModel);
        }
    }
}
