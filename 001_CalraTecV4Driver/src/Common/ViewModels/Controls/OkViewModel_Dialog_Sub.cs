/*
 * Loads the shared Ok_Dialog_Sub entry into a no-margin button view model on each redisplay. It
 * overrides neither UpdateUserControlModels nor OnClick, so both keep their base behaviour.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class OkViewModel_Dialog_Sub : ShButtonNoMarginViewModelBase<OkViewModel_Dialog_Sub>
    {
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="callerEnum">呼び出し元区分</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 画面情報を更新
            SetModel(UserControlModels.Ok_Dialog_Sub);
        }
    }
}
