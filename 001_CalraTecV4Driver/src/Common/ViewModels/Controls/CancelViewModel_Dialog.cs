using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
	/// <summary>
	/// ダイアログキャンセルボタン用 ビューモデルクラス
	/// </summary>
	internal class CancelViewModel_Dialog : ShButtonNoMarginViewModelBase<CancelViewModel_Dialog>
	{

	}
}
