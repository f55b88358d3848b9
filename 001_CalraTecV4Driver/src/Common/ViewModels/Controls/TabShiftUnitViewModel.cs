/*
 * Combo box view model with no members of its own; all behaviour comes from its base.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class TabShiftUnitViewModel : ShComboBoxViewModelBase<TabShiftUnitViewModel>
    {
    }
}
