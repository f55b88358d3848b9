using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
	/// <summary>
	/// お気に入り名前ViewModelクラス
	/// </summary>
	internal class FavoritesNameViewModel : ShTextBoxViewModelBase<FavoritesNameViewModel>
    {
		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			// Binds to the shared FavoritesName model; Defaults is left empty so a reset keeps the
			// typed name.
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.FavoritesName);
		}

		/// <summary>
		/// 画面初期化
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void Defaults(CallerEnum callerEnum)
		{
			//何もしない
		}
	}
}
