/*
 * Area view model for the color mode area that forwards both of its overrides to
 * ColorModeViewModel.Instance, passing the caller value through unchanged.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    using System.Windows;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.Models.Base;
    using CalraTec.V4Driver.Common.ViewModels.Base;
    using CalraTec.V4Driver.Common.ViewModels.Controls;
    using CalraTec.V4Driver.Common.ViewModels.Dialogs;
    using CalraTec.V4Driver.Common.Models.Controls;

    internal class ColorModeAreaViewModel : AreaViewModelBase<ColorModeAreaViewModel>
    {
        public override void  DisplayUpdate(CallerEnum callerEnum)
        {
            ColorModeViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// Resetting to defaults is also delegated entirely to the child, because this class keeps
        /// no settings of its own to reset.
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            ColorModeViewModel.Instance.Defaults(callerEnum);
        }
    }
}
