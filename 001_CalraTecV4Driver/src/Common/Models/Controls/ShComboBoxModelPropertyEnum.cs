/*
 * Names the SELECTED, DEFAULT and BEFORE_SELECTED properties of a combo-box model; INIT is 0.
 */
#region

using System.Windows;

#endregion

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal enum ShComboBoxModelPropertyEnum
    {
        INIT,
        SELECTED,
        DEFAULT,
        BEFORE_SELECTED
    }
}
