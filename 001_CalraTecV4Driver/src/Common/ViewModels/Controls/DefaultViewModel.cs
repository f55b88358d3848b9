/*
 * Connects a no-margin button view model to the shared Defaults entry of UserControlModels.
 * DisplayUpdate loads that entry through SetModel, and UpdateUserControlModels writes the button
 * model back into the same entry, so the two methods move one entry in opposite directions. A
 * click logs MSG167 with the view model name, then raises a redisplay tagged NONE without changing
 * any model itself.
 */
using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class DefaultViewModel : ShButtonNoMarginViewModelBase<DefaultViewModel>
    {
        /// <summary>
        /// 保存済みお気に入りの新規作成が可能かどうか
        /// DisallowCreateUntitledFavorites実行可否条件と同様
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum
        {
            // The getter returns DISALLOW unconditionally and does not depend on the caller, the
            // button state or any shared model.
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
            SetModel(UserControlModels.Defaults);
        }

        /// <summary>
        /// 各ユーザーコントロールの画面情報を更新
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // 画面情報を更新
            UserControlModels.Defaults = _ShButtonNoMarginModel;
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
