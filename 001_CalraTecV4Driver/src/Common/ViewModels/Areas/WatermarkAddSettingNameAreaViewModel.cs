/*
 * Serves as the area-level entry for the setting-name input used when registering a watermark
 * setting. Both overrides do no work of their own and forward the caller enum to the
 * WatermarkAddSettingNameViewModel singleton.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// ウォーターマーク設定登録時の設定名称のViewModelです。
    /// </summary>
    internal class WatermarkAddSettingNameAreaViewModel : AreaViewModelBase<WatermarkAddSettingNameAreaViewModel>
    {
        /// <summary>
        /// 表示更新処理で自分以外のUserControlのコントロールを持つ場合にオーバーライドします。
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // No other child is refreshed here; this singleton is the only control the area
            // forwards to.
            WatermarkAddSettingNameViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            WatermarkAddSettingNameViewModel.Instance.Defaults(callerEnum);
        }
    }
}
