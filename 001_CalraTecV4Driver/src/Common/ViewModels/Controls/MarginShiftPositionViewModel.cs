/*
 * Ties the shift direction combo box to the MarginShiftPosition slot of the UserControlModels
 * singleton. Defaults never calls the base defaults. For any caller other than CallerEnum.DEFAULT
 * it rolls back, and for DEFAULT it does nothing. The rollback copies from StoreUserControlModels,
 * not from the live slot.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
	/// <summary>
	/// シフト方向コンボボックスViewModelクラス
	/// </summary>
	internal class MarginShiftPositionViewModel : ShComboBoxViewModelBase<MarginShiftPositionViewModel>
	{
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.MarginShiftPosition);
		}

		/// <summary>
		/// 初期化メソッド
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void Defaults(CallerEnum callerEnum)
		{
			// DEFAULT以外からの呼出し時はRollBack処理を実施する
			if (callerEnum != CallerEnum.DEFAULT)
			{
				// The base Defaults is never called here, so this control is not reset to
				// defaults.
				Rollback();
			}
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			SingletonModelBase<Models.UserControlModels>.Instance.MarginShiftPosition = _ShComboBoxModel;
		}

		/// <summary>
		/// 入力キャンセル時の処理
		/// </summary>
		public override void Rollback()
		{
			// The source is the StoreUserControlModels copy, not the live MarginShiftPosition slot
			// written by UpdateUserControlModels, so live changes are replaced by the stored
			// values.
			Rollback(SingletonModelBase<Models.UserControlModels>.Instance.StoreUserControlModels.MarginShiftPosition);
		}
	}
}
