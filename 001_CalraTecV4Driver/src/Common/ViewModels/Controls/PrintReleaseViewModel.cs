/*
 * Links a check box view model to the shared PrintRelease entry. DisplayUpdate reads that entry
 * through SetModel for every caller kind. UpdateUserControlModels writes ShCheckBoxModel back into
 * it, so the next redisplay sees the state this view model last held.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class PrintReleaseViewModel : ShCheckBoxViewModelBase<PrintReleaseViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.PrintRelease);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.PrintRelease = ShCheckBoxModel;
        }
    }
}
