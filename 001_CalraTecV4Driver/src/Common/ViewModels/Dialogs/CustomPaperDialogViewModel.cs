/*
 * Runs the custom paper size dialog by delegating to the
 * ControllerDialogFrameViewModel_CustomPaper singleton. Init connects the frame to this dialog's
 * parent and root handlers before the base Init runs. DisplayUpdate and Defaults are passed on to
 * the frame. Closing refreshes the original size before the base close logic, and both event
 * receivers report success without doing anything.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
	/// <summary>
	/// ユーザ定義サイズ設定ダイアログ用 ビューモデルクラス
	/// </summary>
	internal class CustomPaperDialogViewModel : DialogViewModelBase<CustomPaperDialogViewModel>
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="parentEvent">親コントロールのイベント</param>
		/// <param name="displayUpdateEvent">このビューからダイアログ等にDisplayUpdateを呼ぶ処理があった場合の、そのイベント</param>
		/// <param name="rootEvent">最上位のコントロールのイベント</param>
		public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
		{
			//DialogFrame用ビューモデルの初期化
			ControllerDialogFrameViewModel_CustomPaper.Instance.Init(
				new DelegateEvent(CalledParentEvent),
				null,
				new DelegateEvent(CalledRootEvent));

			//継承元の初期化、表示更新
			base.Init(parentEvent, displayUpdateEvent, rootEvent);
		}

		/// <summary>ダイアログタイトル</summary>
		public override string WindowTitle
		{
			get
			{
				// The title is looked up in the resources each time the property is read.
				return ResourcesManager.Instance.GetString(ResourcesEnum.CUSTOM_PAPER_DIALOG_TITLE);
			}
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			// The whole refresh goes to the frame. This view model updates nothing itself.
			ControllerDialogFrameViewModel_CustomPaper.Instance.DisplayUpdate(callerEnum);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="callerEnum"></param>
		public override void Defaults(CallerEnum callerEnum)
		{
			// The base defaults run first and the frame's defaults run last.
			base.Defaults(callerEnum);
			ControllerDialogFrameViewModel_CustomPaper.Instance.Defaults(callerEnum);
		}

		/// <summary>
		/// ダイアログを閉じる際に行う処理
		/// </summary>
		protected override void DialogClose()
		{
			// UpdateOriginalSize runs before the base close logic.
			DisplayUpdateManager.UpdateOriginalSize();
			base.DialogClose();
		}

		/// <summary>
		/// 表示更新のイベントを受け取った際に実行する関数の実装
		/// </summary>
		/// <param name="callEventModel">呼出しイベント情報</param>
		/// <returns>成功した場合：true 失敗した場合：false</returns>
		public override bool CalledDisplayUpdate(CallEventModel callEventModel)
		{
			// Always returns true without acting, so display update events that reach this dialog
			// have no effect.
			return true;
		}

		/// <summary>
		/// コントローラフレームに値を渡すためのイベント受け取りを実装
		/// </summary>
		/// <param name="callEventModel">呼出しイベント情報</param>
		/// <returns>成功した場合：true 失敗した場合：false</returns>
		public override bool CalledParentEvent(CallEventModel callEventModel)
		{
			// Events from the frame are reported as handled, but their values are not used.
			return true;
		}
	}
}
