/*
 * Binds a counted text box to UserControlModels.Instance.OddX: DisplayUpdate loads that model into
 * the control, and UpdateUserControlModels stores the control's model back into the same property.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class OddXViewModel : ShTextBoxWithCountViewModelBase<OddXViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.OddX);
        }

        //コントロールデータ更新
        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.OddX = ShTextBoxWithCountModel;
        }

        #endregion
    }
}
