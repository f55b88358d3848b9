/*
 * Loads the Cancel_Dialog_Sub slot of the UserControlModels singleton on DisplayUpdate. It does
 * not override UpdateUserControlModels, so it writes nothing back to that slot itself.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
	/// <summary>
	/// ダイアログキャンセルボタン用 ビューモデルクラス
	/// </summary>
	internal class CancelViewModel_Dialog_Sub : ShButtonNoMarginViewModelBase<CancelViewModel_Dialog_Sub>
	{
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.Cancel_Dialog_Sub);
		}
	}
}
