/*
 * Ties the authentication combo box to the Authentication slot of the UserControlModels singleton.
 * DisplayUpdate reads that slot, and UpdateUserControlModels stores ShComboBoxModel back into it.
 * It also overrides FavoritesCreateUntitledAllowEnum to return DISALLOW.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 認証方式設定コンボボックスViewModelクラス
    /// </summary>
    internal class AuthenticationViewModel : ShComboBoxViewModelBase<AuthenticationViewModel>
	{
		/// <summary>お気に入りで「新規」項目を作成できるかどうか</summary>
		protected override AllowEnum FavoritesCreateUntitledAllowEnum { get { return AllowEnum.DISALLOW; } }

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
            SetModel(SingletonModelBase<Models.UserControlModels>.Instance.Authentication);
        }

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
            SingletonModelBase<Models.UserControlModels>.Instance.Authentication = ShComboBoxModel;
        }
	}
}
