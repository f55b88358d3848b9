/*
 * Pairs a check box view model with the shared ExceptFirst entry. DisplayUpdate loads the entry
 * through SetModel whatever caller kind is given. UpdateUserControlModels writes ShCheckBoxModel
 * back into the same entry, which keeps the shared store and this view model in step.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class ExceptFirstViewModel : ShCheckBoxViewModelBase<ExceptFirstViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.ExceptFirst);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.ExceptFirst = ShCheckBoxModel;
        }
    }
}
