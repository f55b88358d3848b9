/*
 * Binds the PrintPositionUnit combo box to UserControlModels.Instance.PrintPositionUnit, with all
 * selection and item handling inherited from the base.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class PrintPositionUnitViewModel : ShComboBoxViewModelBase<PrintPositionUnitViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.PrintPositionUnit);
        }

        protected override void UpdateUserControlModels()
        {
            // Writes the control's current model back to the same property DisplayUpdate reads, so
            // a later refresh shows what the user last chose.
            SingletonModelBase<UserControlModels>.Instance.PrintPositionUnit = ShComboBoxModel;
        }

        #endregion
    }
}
