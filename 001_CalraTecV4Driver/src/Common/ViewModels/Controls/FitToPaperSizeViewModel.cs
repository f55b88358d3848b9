/*
 * Connects a combo box view model to the shared FitToPaperSize entry. DisplayUpdate reads that
 * entry into the view model through SetModel without looking at the caller kind.
 * UpdateUserControlModels writes ShComboBoxModel back to the same entry, so the two methods form a
 * read and write pair.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;


namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class FitToPaperSizeViewModel : ShComboBoxViewModelBase<FitToPaperSizeViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.FitToPaperSize);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.FitToPaperSize = ShComboBoxModel;
        }
    }
}
