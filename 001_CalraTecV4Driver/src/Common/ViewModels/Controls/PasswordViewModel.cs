/*
 * Binds the password box to UserControlModels.Instance.Password, loading it on DisplayUpdate and
 * storing the control's model back in UpdateUserControlModels.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class PasswordViewModel : ShPasswordBoxViewModelBase<PasswordViewModel>
    {
        #region 抽象メソッド化

        /// <summary>
        /// Returns DISALLOW, matching LoginNameViewModel.
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum => AllowEnum.DISALLOW;

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.Password);
        }

        //コントロールデータ更新
        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.Password = ShTextBoxModel;
        }

        #endregion
    }
}
