/*
 * Maps one view model onto two shared entries: JobNameString for the text box part and JobName for
 * the check box part. DisplayUpdate passes both entries to SetModel in that order.
 * UpdateUserControlModels writes ShTextBoxModel and ShCheckBoxModel back into the matching
 * entries.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class JobNameViewModel : ShTextBoxWithCheckBoxViewModelBase<JobNameViewModel>
    {
        /// <summary>
        /// 保存済みお気に入りの新規作成が可能かどうか
        /// DisallowCreateUntitledFavorites実行可否条件と同様
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum
        {
            // The getter returns DISALLOW unconditionally, whatever the text or check state is.
            get
            {
                // 許可しない
                return AllowEnum.DISALLOW;
            }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.JobNameString,
                    UserControlModels.JobName);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.JobNameString = ShTextBoxModel;
            // If this line were dropped, the next DisplayUpdate would read back an outdated
            // JobName entry for the check box, while the text entry was up to date.
            UserControlModels.JobName = ShCheckBoxModel;
        }
    }
}
