/*
 * Ties the custom paper unit combo box to the CustomUnit slot of the UserControlModels singleton.
 * DisplayUpdate reads that slot, and UpdateUserControlModels writes ShComboBoxModel back into it.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
	/// <summary>
	/// ユーザー定義用紙サイズ単位ViewModelクラス
	/// </summary>
	internal class CustomUnitViewModel : ShComboBoxViewModelBase<CustomUnitViewModel>
    {
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.CustomUnit);
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			SingletonModelBase<Models.UserControlModels>.Instance.CustomUnit = ShComboBoxModel;
		}
	}
}
