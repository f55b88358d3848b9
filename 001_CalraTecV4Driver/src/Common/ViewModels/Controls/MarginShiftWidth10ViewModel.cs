/*
 * Binds the first margin shift width text box to UserControlModels.Instance.MarginShiftWidth10.
 * DisplayUpdate loads that model, and UpdateUserControlModels writes the control's model back.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class MarginShiftWidth10ViewModel : MarginShiftWidth00ViewModel<MarginShiftWidth10ViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.MarginShiftWidth10);
        }

        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.MarginShiftWidth10 = ShTextBoxWithCountModel;
        }

        //コントロールのロールバック
        public override void Rollback()
        {
            // Rollback restores from the MarginShiftWidth10 held by StoreUserControlModels, not
            // from the live property.
            Rollback(SingletonModelBase<UserControlModels>.Instance.StoreUserControlModels.MarginShiftWidth10);
        }

        #endregion
    }
}
