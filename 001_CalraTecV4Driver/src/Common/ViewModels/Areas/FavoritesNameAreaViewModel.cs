/*
 * Wraps one control, the favourites name view model, as an area, passing display refreshes and
 * default resets straight on to its singleton.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// よく使う機能名エリア
    /// </summary>
    internal class FavoritesNameAreaViewModel : AreaViewModelBase<FavoritesNameAreaViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Passes the refresh and caller value through unchanged; the area adds no logic of its
            // own.
            FavoritesNameViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resetting the area resets just this one control.
            FavoritesNameViewModel.Instance.Defaults(callerEnum);
        }
    }
}
