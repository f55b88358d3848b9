/*
 * Loads the dialog OK button from UserControlModels.Instance.Ok_Dialog on each DisplayUpdate;
 * unlike OkViewModel, it has no UpdateUserControlModels override of its own.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class OkViewModel_Dialog : ShButtonNoMarginViewModelBase<OkViewModel_Dialog>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.Ok_Dialog);
        }

        #endregion
    }
}
