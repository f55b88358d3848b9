/*
 * Ties the finisher output direction combo box to the BindingDirection slot of the
 * UserControlModels singleton. DisplayUpdate reads that slot, and UpdateUserControlModels writes
 * ShComboBoxModel back into it. The other members keep the base class behaviour.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// フィニッシャー排紙方向設定コンボボックスViewModelクラス
    /// </summary>
    internal class BindingDirectionViewModel : ShComboBoxViewModelBase<BindingDirectionViewModel>
    {
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.BindingDirection);
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			// This is the same slot DisplayUpdate reads, so the next display update picks up what
			// is written here.
			SingletonModelBase<Models.UserControlModels>.Instance.BindingDirection = ShComboBoxModel;
		}

	}
}
