/*
 * Ties the custom paper length text box, a counted text box with max/min handling, to the
 * ShCustomLength slot of the UserControlModels singleton. DisplayUpdate reads that slot, and
 * UpdateUserControlModels writes ShTextBoxWithCountModel back into it.
 */
using CalraTec.V4Driver.Common.ViewModels.Base.Ext;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// ユーザー定義用紙サイズ入力欄ViewModelクラス
    /// </summary>
    internal class CustomLengthViewModel : ShTextBoxWithCountViewModelBase_MaxMin<CustomLengthViewModel>
	{

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.ShCustomLength);
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			SingletonModelBase<Models.UserControlModels>.Instance.ShCustomLength = ShTextBoxWithCountModel;
		}
	}
}
