/*
 * Binds the OK button to UserControlModels.Instance.Ok through the base button logic.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class OkViewModel : ShButtonNoMarginViewModelBase<OkViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.Ok);
        }

        //コントロールデータ更新
        protected override void UpdateUserControlModels()
        {
            // Stores the button model field back into the same property DisplayUpdate loads from,
            // keeping both directions on one slot.
            SingletonModelBase<UserControlModels>.Instance.Ok = _ShButtonNoMarginModel;
        }

        #endregion
    }
}
