/*
 * Binds the PrintPosition button to UserControlModels.Instance.PrintPosition through the base
 * button logic.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class PrintPositionViewModel : ShButtonViewModelBase<PrintPositionViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.PrintPosition);
        }

        protected override void UpdateUserControlModels()
        {
            // Stores the button model field back into the same property DisplayUpdate loads from,
            // keeping both directions paired.
            SingletonModelBase<UserControlModels>.Instance.PrintPosition = _ShButtonModel;
        }

        #endregion
    }
}
