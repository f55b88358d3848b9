/*
 * Forms the image quality tab, whose only area is colour mode. Update and defaults requests are
 * passed straight to the ColorModeAreaViewModel singleton.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
	internal class ImageQualityTabViewModel : TabViewModelBase<ImageQualityTabViewModel>
	{
		//----------------------------------------------------
		// 画面更新要求
		//----------------------------------------------------
		/// <summary>
		/// 画面更新要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			//カラーモードエリアの表示更新
			ViewModelBase<ColorModeAreaViewModel>.Instance.DisplayUpdate(callerEnum);

		}

		//----------------------------------------------------
		// 画面初期化要求
		//----------------------------------------------------
		/// <summary>
		/// 画面初期化要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override void Defaults(CallerEnum callerEnum)
		{
			// Resets only the colour mode area; the tab holds no other state.
			ViewModelBase<ColorModeAreaViewModel>.Instance.Defaults(callerEnum);

		}
	}
}
