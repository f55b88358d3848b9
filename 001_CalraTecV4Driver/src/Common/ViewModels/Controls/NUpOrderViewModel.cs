/*
 * Binds the NUpOrder combo box to UserControlModels.Instance.NUpOrder, loading it on DisplayUpdate
 * and writing the control's model back in UpdateUserControlModels.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class NUpOrderViewModel : ShComboBoxViewModelBase<NUpOrderViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.NUpOrder);
        }

        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.NUpOrder = ShComboBoxModel;
        }

        //初期値反映
        public override void Defaults(CallerEnum callerEnum)
        {
            // Item sources are reset with null before base.Defaults runs, so the defaults apply to
            // the reset list.
            _ShComboBoxModel.ResetItemSources(null);
            base.Defaults(callerEnum);
        }

        #endregion
    }
}
