/*
 * Ties a no-margin button view model to the shared Delete entry of UserControlModels.
 * DisplayUpdate reads the entry through SetModel whatever caller kind it receives, and
 * UpdateUserControlModels writes the button model back. A click only logs MSG167 with the view
 * model name and then requests a redisplay tagged NONE.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class DeleteViewModel : ShButtonNoMarginViewModelBase<DeleteViewModel>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.Delete);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.Delete = _ShButtonNoMarginModel;
        }

        /// <summary>
        /// クリック時の処理を記述
        /// </summary>
        public override void OnClick()
        {
            // ログ出力(開始)
            LogManager.Log(LogMessage.MSG167, VIEW_MODEL_NAME);


            // 再描画区分を「その他」にして再描画処理呼び出し
            CallDisplayUpdateEvent(CallerEnum.NONE);
        }
    }
}
