/*
 * Ties the color mode combo box to the ColorMode slot of the UserControlModels singleton.
 * DisplayUpdate reads that slot, and UpdateUserControlModels writes ShComboBoxModel back into it.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
	/// <summary>
	/// カラーモード設定コンボボックスViewModelクラス
	/// </summary>
	internal class ColorModeViewModel : ShComboBoxViewModelBase<ColorModeViewModel>
	{
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.ColorMode);
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			SingletonModelBase<Models.UserControlModels>.Instance.ColorMode = ShComboBoxModel;
		}
	}
}
