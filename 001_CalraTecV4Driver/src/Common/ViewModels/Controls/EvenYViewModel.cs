/*
 * Binds a ShTextBoxWithCount view model to the shared EvenY entry. DisplayUpdate loads the entry
 * through SetModel for every caller kind. UpdateUserControlModels stores ShTextBoxWithCountModel
 * back in that entry, which keeps later redisplays consistent with this view model.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class EvenYViewModel : ShTextBoxWithCountViewModelBase<EvenYViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.EvenY);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.EvenY = ShTextBoxWithCountModel;
        }
    }
}
