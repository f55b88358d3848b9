/*
 * Binds the stamp setting button to UserControlModels.Instance.StampSettings.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class StampSettingViewModel : ShButtonViewModelBase<StampSettingViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.StampSettings);
        }

        protected override void UpdateUserControlModels()
        {
            // Stores the button model field back into StampSettings, the same property
            // DisplayUpdate loads from.
            SingletonModelBase<UserControlModels>.Instance.StampSettings = _ShButtonModel;
        }

        #endregion
    }
}
