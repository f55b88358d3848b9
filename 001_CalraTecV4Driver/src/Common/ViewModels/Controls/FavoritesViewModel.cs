/*
 * Links a combo box view model to the shared Favorite entry of UserControlModels. DisplayUpdate
 * reads the entry through SetModel for any caller kind, and UpdateUserControlModels writes
 * _ShComboBoxModel back into it, so each redisplay shows the value that was last written there.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class FavoritesViewModel : ShComboBoxViewModelBase<FavoritesViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Favorite);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報更新
            UserControlModels.Favorite = _ShComboBoxModel;
        }
    }
}
