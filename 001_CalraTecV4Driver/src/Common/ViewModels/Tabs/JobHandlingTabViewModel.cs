/*
 * Forms the job handling tab, which covers six areas: print release, document filing,
 * authentication, user name, job name and automatic job control review. Update and defaults
 * requests go to all six singletons in that fixed order. Before the tab is switched away, only the
 * authentication area is notified.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
	internal class JobHandlingTabViewModel : TabViewModelBase<JobHandlingTabViewModel>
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
			//このタブに表示しているエリアの表示更新
			ViewModelBase<PrintReleaseAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			// Each call reaches the ViewModelBase singleton of its area, in the order the areas
			// are listed for this tab.
			ViewModelBase<DocumentFilingAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<AuthenticationAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<UserNameAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<JobNameAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<AutoJobControlReviewAreaViewModel>.Instance.DisplayUpdate(callerEnum);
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
			// Resets the six areas in the same order as the update method.
			ViewModelBase<PrintReleaseAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<DocumentFilingAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<AuthenticationAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<UserNameAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<JobNameAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<AutoJobControlReviewAreaViewModel>.Instance.Defaults(callerEnum);
		}

		//----------------------------------------------------
		// タブ切り替え前呼出し
		//----------------------------------------------------
		/// <summary>
		/// タブ切り替え前呼出し
		/// </summary>
		public override void BeforeChangeTab()
		{
			// Only the authentication area gets the pre-switch call; the other five areas are not
			// notified when the tab changes.
			ViewModelBase<AuthenticationAreaViewModel>.Instance.BeforeChangeTab();
		}
	}
}
