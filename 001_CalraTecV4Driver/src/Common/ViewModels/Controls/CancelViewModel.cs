/*
 * Ties the cancel button to the Cancel slot of the UserControlModels singleton. DisplayUpdate
 * reads that slot, and UpdateUserControlModels writes _ShButtonNoMarginModel back into it. Click
 * handling stays with the base class.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// キャンセルボタンViewModelクラス
    /// </summary>
    internal class CancelViewModel : ShButtonNoMarginViewModelBase<CancelViewModel>
    {
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.Cancel);
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			SingletonModelBase<Models.UserControlModels>.Instance.Cancel = _ShButtonNoMarginModel;
		}
    }
}
