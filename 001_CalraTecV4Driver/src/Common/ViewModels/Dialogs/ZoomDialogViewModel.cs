/*
 * Runs the zoom ratio dialog by delegating to the ControllerDialogFrameViewModel_Zoom singleton.
 * Init connects the frame to this dialog's parent and root handlers, with no display update event,
 * before the base Init runs. DisplayUpdate and Defaults are passed on to the frame. Both event
 * receivers return true without doing anything, so events sent to this dialog have no effect.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
	/// <summary>
	/// 拡大縮小率設定ダイアログ用 ビューモデルクラス
	/// </summary>
	internal class ZoomDialogViewModel : DialogViewModelBase<ZoomDialogViewModel>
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
			ControllerDialogFrameViewModel_Zoom.Instance.Init(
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
				// The title is read from the resources on every access of the property.
				return ResourcesManager.Instance.GetString(ResourcesEnum.ZOOM_DIALOG_TITLE);
			}
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			// The whole refresh goes to the frame.
			ControllerDialogFrameViewModel_Zoom.Instance.DisplayUpdate(callerEnum);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="callerEnum"></param>
		public override void Defaults(CallerEnum callerEnum)
		{
			// The base defaults run first, so the frame's defaults are applied last.
			base.Defaults(callerEnum);
			ControllerDialogFrameViewModel_Zoom.Instance.Defaults(callerEnum);
		}

		/// <summary>
		/// 表示更新のイベントを受け取った際に実行する関数の実装
		/// </summary>
		/// <param name="callEventModel">呼出しイベント情報</param>
		/// <returns>成功した場合：true 失敗した場合：false</returns>
		public override bool CalledDisplayUpdate(CallEventModel callEventModel)
		{
			// Display update events are reported as handled but ignored.
			return true;
		}

		/// <summary>
		/// コントローラフレームに値を渡すためのイベント受け取りを実装
		/// </summary>
		/// <param name="callEventModel">呼出しイベント情報</param>
		/// <returns>成功した場合：true 失敗した場合：false</returns>
		public override bool CalledParentEvent(CallEventModel callEventModel)
		{
			// Values passed from the frame are acknowledged but not used.
			return true;
		}
	}
}
