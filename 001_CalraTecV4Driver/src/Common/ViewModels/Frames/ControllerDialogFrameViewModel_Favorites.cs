/*
 * Frame view model for the favorites dialog, whose only work is to forward each display update to
 * the shared favorites-name area.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// お気に入り 画面のフレーム画面ビューモデルクラス
    /// </summary>
    internal class ControllerDialogFrameViewModel_Favorites : FrameViewModelBase<ControllerDialogFrameViewModel_Favorites>
    {
        #region DisplayUpdate
        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="callerEnum">呼出元</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The caller tag is passed through unchanged, so the area can tell which control asked
            // for the update.
            FavoritesNameAreaViewModel.Instance.DisplayUpdate(callerEnum);
        }
        #endregion                                    // DisplayUpdate
    }
}
