/*
 * Declares the inserts tab with no members of its own, so all of its behaviour comes from
 * TabViewModelBase.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
	internal class InsertsTabViewModel : TabViewModelBase<InsertsTabViewModel>
	{
	}
}
