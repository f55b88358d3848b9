/*
 * Forms the finishing tab, which passes update and defaults requests on to its staple, punch and
 * offset areas. Both methods call the three areas in the same order: staple, then punch, then
 * offset. The tab holds no state of its own.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
	internal class FinishingTabViewModel : TabViewModelBase<FinishingTabViewModel>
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
			// Each area is reached through its ViewModelBase singleton, so this refreshes the same
			// instances that other code reads.
			ViewModelBase<StapleAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<PunchAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<OffsetAreaViewModel>.Instance.DisplayUpdate(callerEnum);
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
			// Resets the three areas in the same order as the update above.
			ViewModelBase<StapleAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<PunchAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<OffsetAreaViewModel>.Instance.Defaults(callerEnum);
		}
	}
}
