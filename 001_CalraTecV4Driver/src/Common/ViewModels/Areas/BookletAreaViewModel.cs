/*
 * Groups five booklet-related control singletons (booklet, split, output size, fit to paper size,
 * binding direction) into one area. DisplayUpdate and Defaults call the same method on each
 * control, in the same order, with the caller value unchanged. No other behaviour is added, so
 * refresh and reset behaviour comes entirely from the controls.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 小冊子エリア
    /// </summary>
    internal class BookletAreaViewModel : AreaViewModelBase<BookletAreaViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The booklet control is handled first and binding direction last; both refresh and
            // reset keep this order.
            BookletViewModel.Instance.DisplayUpdate(callerEnum);
            SplitViewModel.Instance.DisplayUpdate(callerEnum);
            BookletOutputSizeViewModel.Instance.DisplayUpdate(callerEnum);
            FitToPaperSizeViewModel.Instance.DisplayUpdate(callerEnum);
            BindingDirectionViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Defaults mirrors DisplayUpdate, resetting each of the five controls in the same
            // order.
            BookletViewModel.Instance.Defaults(callerEnum);
            SplitViewModel.Instance.Defaults(callerEnum);
            BookletOutputSizeViewModel.Instance.Defaults(callerEnum);
            FitToPaperSizeViewModel.Instance.Defaults(callerEnum);
            BindingDirectionViewModel.Instance.Defaults(callerEnum);
        }
    }
}
