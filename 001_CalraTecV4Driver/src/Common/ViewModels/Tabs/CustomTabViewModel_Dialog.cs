/*
 * Groups the odd-page, even-page and unit areas under one tab of the print position dialog. Init
 * sets each area's parent event to this tab's CalledParentEvent. It sets each area's root event to
 * PrintPositionDialogViewModel's CalledParentEvent, then initialises the tab itself. Update and
 * defaults requests go to the three areas in the same fixed order.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
	internal class CustomTabViewModel_Dialog : TabViewModelBase<CustomTabViewModel_Dialog>
	{
		public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
		{
			// The dialog singleton is fetched once so that its parent handler can serve as the
			// root event of all three areas.
			var parent = PrintPositionDialogViewModel.Instance;

			// The display-update delegate is null for each area, so areas send events only through
			// the parent and root paths.
			ViewModelBase<OddPageAreaViewModel>.Instance.Init(CalledParentEvent, null, parent.CalledParentEvent);
			ViewModelBase<EvenPageAreaViewModel>.Instance.Init(CalledParentEvent, null, parent.CalledParentEvent);
			ViewModelBase<UnitAreaViewModel>.Instance.Init(CalledParentEvent, null, parent.CalledParentEvent);

			// The areas are wired before the tab's own base initialisation.
			base.Init(parentEvent, displayUpdateEvent, rootEvent);
			return;
		}


		//----------------------------------------------------
		// 画面更新要求
		//----------------------------------------------------
		/// <summary>
		/// 画面更新要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			ViewModelBase<OddPageAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<EvenPageAreaViewModel>.Instance.DisplayUpdate(callerEnum);
			ViewModelBase<UnitAreaViewModel>.Instance.DisplayUpdate(callerEnum);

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

			ViewModelBase<OddPageAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<EvenPageAreaViewModel>.Instance.Defaults(callerEnum);
			ViewModelBase<UnitAreaViewModel>.Instance.Defaults(callerEnum);

		}
	}
}
