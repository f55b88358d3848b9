/*
 * Runs the watermark settings dialog. Display updates and defaults are passed on to the
 * ControllerDialogFrameViewModel_Watermark frame, and events from watermark controls come back
 * through CalledDisplayUpdate. OK, Cancel and the window's close button all go through CheckClose.
 * When the current settings differ from the saved favorite, CheckClose either restores the
 * selected favorite or asks about unsaved changes. It then uses the answer, and whether OK started
 * the close, to pick the base OK or cancel path. Its bool result is used only by OnClosing, where
 * true keeps the window open.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
	/// <summary>
	/// 透かし設定ダイアログ用 ビューモデルクラス
	/// </summary>
	internal class WatermarkDialogViewModel : DialogViewModelBase<WatermarkDialogViewModel>
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="parentEvent">親コントロールのイベント</param>
		/// <param name="displayUpdateEvent">このビューからダイアログ等にDisplayUpdateを呼ぶ処理があった場合の、そのイベント</param>
		/// <param name="rootEvent">最上位のコントロールのイベント</param>
		public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
		{
			// Both events are built from this dialog's own handlers rather than taken from the
			// parameters, so the frame always reports back to this instance.
			DisplayUpdateEvent = new DelegateEvent(CalledDisplayUpdate);
			RootEvent = new DelegateEvent(CalledRootEvent);

			//DialogFrame用ビューモデルの初期化
			ControllerDialogFrameViewModel_Watermark.Instance.Init(
				new DelegateEvent(CalledParentEvent),
				DisplayUpdateEvent,
				new DelegateEvent(CalledRootEvent));

			//継承元の初期化、表示更新
			base.Init(parentEvent, displayUpdateEvent, rootEvent);
			// After the base Init, the watermark display manager refreshes once with
			// WATERMARK_DIALOG as the caller.
			DisplayUpdateManagerWatermark.DisplayUpdate(CallerEnum.WATERMARK_DIALOG);
		}

		/// <summary>ダイアログタイトル</summary>
		public override string WindowTitle
		{
			get
			{
				return ResourcesManager.Instance.GetString(ResourcesEnum.WATERMARK_DIALOG_TITLE);
			}
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			// The refresh of the controls is left to the frame.
			ControllerDialogFrameViewModel_Watermark.Instance.DisplayUpdate(callerEnum);
		}

		/// <summary>
		/// ダイアログ表示更新
		/// </summary>
		/// <param name="callerEnum"></param>
		protected override void DialogDisplayUpdate(CallerEnum callerEnum)
		{
			//お気に入り
			DisplayUpdateManagerFavorites.DisplayUpdate(callerEnum);
			//共通
			DisplayUpdateManager.DisplayUpdate(callerEnum);
			//透かし設定ダイアログ
			DisplayUpdateManagerWatermark.DisplayUpdate(callerEnum);
			//表示
			DisplayUpdate(callerEnum);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="callerEnum"></param>
		public override void Defaults(CallerEnum callerEnum)
		{
			// The base defaults run first, then the frame's defaults.
			base.Defaults(callerEnum);
			ControllerDialogFrameViewModel_Watermark.Instance.Defaults(callerEnum);
		}

		/// <summary>
		/// OKボタン押下時処理
		/// </summary>
		protected override async void OkMethod()
		{
			// The bool result is not used here. CheckClose itself calls the base OK or cancel
			// method.
			await CheckClose(true);
		}

		/// <summary>
		/// キャンセルボタン押下時処理
		/// </summary>
		protected override async void CancelMethod(CallerEnum callerEnum = CallerEnum.NONE)
		{
			// The callerEnum argument is ignored. A cancel goes through the same check as the
			// close button, with buttonFlag false.
			await CheckClose(false);
		}

		/// <summary>
		/// Windowの終了技処理
		/// </summary>
		/// <param name="buttonFlag"></param>
		/// <returns></returns>
		private async Task<bool> CheckClose(bool buttonFlag)
		{
			// resultFlag stays false on every path except a Cancel answer in the prompt.
			var resultFlag = false;
			var wfm = SingletonManagerBase<WatermarkFavoriteManager>.Instance;
			// INIT means no prompt was shown. It stays INIT when any watermark control is not
			// usable, when the settings match the saved favorite, or when a blank preset name
			// leads to a restore.
			MessageBoxResultEnum result = MessageBoxResultEnum.INIT;

			var userControlModels = SingletonModelBase<UserControlModels>.Instance;
			var watermarkFavoriteModel = userControlModels.WatermarkFavorite;
			var watermarkPresetNameModel = userControlModels.WatermarkPresetName;

			// 全部の透かしUserControlが使用可能で、設定値に差分がある場合にメッセージを
			if (UserControlModelsManager.IsAllUsable(watermarkFavoriteModel, watermarkPresetNameModel) && !wfm.Compare())
			{
				// With a blank preset name no prompt is shown and the selected favorite is
				// restored by index. If Restore fails, buttonFlag is cleared, so the INIT case
				// below takes the cancel path.
				if (string.IsNullOrWhiteSpace(watermarkPresetNameModel.Text))
				{
					var index = watermarkFavoriteModel.SelectedItemSource.Index;
					if (!wfm.Restore(index))
					{
						buttonFlag = false;
					}
				}
				else
				{
					string label = string.Empty;
					label = watermarkFavoriteModel.SelectedItemSource.Label;
					// A selected favorite with a blank label is handled as a No answer, and
					// buttonFlag is cleared, so the NO case cancels without updating the index.
					if (string.IsNullOrWhiteSpace(label))
					{
						result = MessageBoxResultEnum.NO;
						buttonFlag = false;
					}
					else
					{
						int retAddItem = 0;
						// The prompt depends on IsAddEnable. If the label can be added, a Yes/No
						// prompt is shown without a name. Otherwise a Yes/No/Cancel prompt is
						// shown with the label.
						if (wfm.IsAddEnable(label, out retAddItem))
						{
							result = await wfm.ShowMessageUnsaved(MessageBoxType.YES_NO, string.Empty);
						}
						else
						{
							result = await wfm.ShowMessageUnsaved(MessageBoxType.YES_NO_CANCEL, label);
						}
					}
				}
			}

			// Example: OK is pressed with unsaved edits and the user answers No. Then result is NO
			// and buttonFlag is true, so UpdateIndexModel runs, and on success the base cancel
			// returns to this.CallerEnum.
			switch (result)
			{
				case MessageBoxResultEnum.YES:
					// The flag is handed to WatermarkAddDialogViewModel before the
					// WATERMARK_DIALOG_STROE update runs.
					ViewModelBase<WatermarkAddDialogViewModel>.Instance.ButtonFlag = buttonFlag;
					// IsAdd is read only after this call returns.
					SyncCallDisplayUpdateEvent(CallerEnum.WATERMARK_DIALOG_STROE);
					//保存ボタンを押したとき（保存途中でダイアログ表示した場合）
					if (ViewModelBase<WatermarkAddDialogViewModel>.Instance.IsAdd)
					{
						//一緒にダイアログの選択も行う場合
						if (!SingletonManagerBase<WatermarkFavoriteManager>.Instance.UpdateIndexModel())
						{
							base.CancelMethod();
						}
						else
						{
							base.OkMethod();
						}
					}
					else if (buttonFlag)//UCがお気に入りを押した時
					{
						if (!SingletonManagerBase<WatermarkFavoriteManager>.Instance.UpdateIndexModel())
						{
							base.CancelMethod();// 保存失敗の場合、後続処理するのに不正値になっているので
						}
						else
						{
							// Unlike the plain cancel, this passes the dialog's CallerEnum on to
							// the base cancel.
							base.CancelMethod(this.CallerEnum);// ダイアログの呼出しもとに返して
						}
					}
					else//お気に入り（ほか）を押した時
					{
						base.CancelMethod();
					}
					break;
				// A No answer, or a blank favorite label, tries UpdateIndexModel only when OK
				// started the close. Otherwise it cancels straight away.
				case MessageBoxResultEnum.NO:
					//ボタンからの呼び出し
					if (buttonFlag)
					{
						//一緒にダイアログの選択も行う場合
						if (!SingletonManagerBase<WatermarkFavoriteManager>.Instance.UpdateIndexModel())
						{
							base.CancelMethod();// 保存失敗の場合、後続処理するのに不正値になっているので
						}
						else
						{
							// Runs only when the index update above succeeded.
							base.CancelMethod(this.CallerEnum);// ダイアログの呼出しもとに返して
						}
					}
					else//ショートカットからの呼び出し
					{
						base.CancelMethod();
					}
					break;
				// Neither base method runs here. The true result keeps the window open when the
				// close button started the check.
				case MessageBoxResultEnum.CANCEL:
					//キャンセルの時は戻すだけやで
					resultFlag = true;
					break;
				// Reached when no prompt was shown. An OK press goes through UpdateIndexModel and
				// then the base OK. Any other start cancels.
				case MessageBoxResultEnum.INIT:
					//保存するボタン
					if (buttonFlag)
					{
						//一緒にダイアログの選択も行う場合
						if (!SingletonManagerBase<WatermarkFavoriteManager>.Instance.UpdateIndexModel())
						{
							base.CancelMethod();// 保存失敗の場合、後続処理するのに不正値になっているので
						}
						else
						{
							// Runs only when the index update above succeeded.
							base.OkMethod();
						}
					}
					else
					{
						base.CancelMethod();
					}
					break;
			}

			// The result is true only after a Cancel answer.
			return resultFlag;
		}

		/// <summary>
		/// ダイアログを閉じる際に行う処理
		/// </summary>
		protected override void DialogClose()
		{
			// The watermark favorite is checked before the base close logic runs.
			DisplayUpdateManagerWatermark.ValidateWatermarkFavorite();
			base.DialogClose();
		}

		/// <summary>
		/// 表示更新のイベントを受け取った際に実行する関数の実装
		/// </summary>
		/// <param name="callEventModel">呼出しイベント情報</param>
		/// <returns>成功した場合：true 失敗した場合：false</returns>
		public override bool CalledDisplayUpdate(CallEventModel callEventModel)
		{
			// Only these five watermark callers trigger a full dialog refresh, with UpdateStatus
			// set to UPDATING for its duration and WAITING afterwards. Any other caller is
			// ignored.
			switch (callEventModel.Caller)
			{
				case CallerEnum.WATERMARK_PREVIEW_AREA:
				case CallerEnum.WATERMARK_PRESET:
				case CallerEnum.WATERMARK_PRESET_NAME:
				case CallerEnum.WATERMARK_PRINTING_PATTERN:
				case CallerEnum.WATERMARK_FIRST_PAGE_ONLY:
					// 表示更新中
					DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.UPDATING);
					//ダイアログの表示更新
					DialogDisplayUpdate(callEventModel.Caller);
					// 表示更新完了
					DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.WAITING);
					break;
				default:
					//なにもしない
					break;
			}
			// Returns true whether or not the caller was handled.
			return true;
		}

		/// <summary>
		/// (CS用)Windowの終了技処理
		/// </summary>
		/// <param name="cancelEventArgs">イベント</param>
		public override async void OnClosing(CancelEventArgs cancelEventArgs)
		{
			// Only a close through the window's close button runs the unsaved-changes check. Any
			// other close goes ahead unchanged.
			if (_IsCloseButton) //×ボタンの場合
			{
				// Cancel is set before the await because an async void handler returns to its
				// caller at the first pending await, so the close is held back while CheckClose
				// runs.
				cancelEventArgs.Cancel = true;
				// CheckClose(false) treats the close button like Cancel. The window stays open
				// only when the user answers Cancel.
				cancelEventArgs.Cancel = await CheckClose(false);
			}
		}
	}
}
