/*
 * Binds the Split check box to UserControlModels.Instance.Split.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class SplitViewModel : ShCheckBoxViewModelBase<SplitViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.Split);
        }

        //コントロールデータ更新
        protected override void UpdateUserControlModels()
        {
            // Writes the control's current model back to the same property DisplayUpdate reads, so
            // loading and saving stay paired.
            SingletonModelBase<UserControlModels>.Instance.Split = ShCheckBoxModel;
        }

        #endregion
    }
}
