/*
 * Binds the PrintPositionKind combo box to UserControlModels.Instance.PrintPositionKind.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class PrintPositionKindViewModel : ShComboBoxViewModelBase<PrintPositionKindViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.PrintPositionKind);
        }

        protected override void UpdateUserControlModels()
        {
            // Writes the control's current model back to the same property DisplayUpdate reads, so
            // loading and saving stay paired.
            SingletonModelBase<UserControlModels>.Instance.PrintPositionKind = ShComboBoxModel;
        }

        #endregion
    }
}
