/*
 * Drives the main driver window. The constructor takes its frame layout objects from
 * ConfigurationLayout.Instance, and the size properties turn their widths and heights into int
 * through LayoutBaseExt.Int. DisplayUpdate is the central refresh. It waits for
 * DialogManager.ShowDialog, then marks the update manager as updating. It resets defaults when the
 * caller is DEFAULT, runs the favourites, general and watermark update managers, and then updates
 * the controller and favourites dialog. Only when no dialog is open does it update the common,
 * mimic and private frames, and it finishes by marking the manager as waiting. CalledRootEvent
 * handles OK, Cancel and navigation-tab events, gated by CliclAllow.
 */
using System.Xml.Serialization;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using static CalraTec.V4Driver.Common.ReleaseDebug.SwitchManager;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.Common.ViewModels
{
	using C_Logger = LogManager;

	internal class MainWindowViewModel : WindowViewModelBase<MainWindowViewModel>
	{
		//----------------------------------------------------
		// 変数宣言
		//----------------------------------------------------
		/// <summary>
		/// MainWindow
		/// </summary>
		private MainWindow _MainWindow = new MainWindow();
		/// <summary>
		/// NavigationFrame
		/// </summary>
		private NavigationFrame _NavigationFrame = new NavigationFrame();
		/// <summary>
		/// CommonFrame
		/// </summary>
		private CommonFrame _CommonFrame = new CommonFrame();
		/// <summary>
		/// ControllerFrame
		/// </summary>
		private ControllerFrame _ControllerFrame = new ControllerFrame();
		/// <summary>
		/// MimicFrame
		/// </summary>
		private MimicFrame _MimicFrame = new MimicFrame();
		/// <summary>
		/// PrivateFrame
		/// </summary>
		private PrivateFrame _PrivateFrame = new PrivateFrame();


		/// <summary>
		/// 操作不可オーバーレイの背景色
		/// </summary>
		private string _HiddenRectangleColor = ColorManager.GetHiddenColor();
		/// <summary>
		/// 操作不可オーバーレイの背景表示／非表示プロパティ
		/// </summary>
		private VisibilityEnum _HiddenRectangleVisibility = VisibilityEnum.Collapsed;
		/// <summary>
		/// 操作不可オーバーレイ(非ブロック設定)の背景表示／非表示プロパティ
		/// </summary>
		private VisibilityEnum _HiddenRectangleVisibility_Sub = VisibilityEnum.Collapsed;


		/// <summary>
		/// OKボタン／CancelButtonイベント(属性はpublicにすること）
		/// </summary>
		public AllowEnum CliclAllow		=	AllowEnum.ALLOW;




		//----------------------------------------------------
		// 初期化
		//----------------------------------------------------
		/// <summary>
		/// コンストラクタ処理
		/// </summary>
		public MainWindowViewModel()
		{
			// The instances created by the field initialisers are replaced here by the shared
			// layout objects, so every size property reads the configured layout.
			_MainWindow		=	ConfigurationLayout.Instance.MainWindow;			// メインウィンドウ
			_NavigationFrame	=	ConfigurationLayout.Instance.NavigationFrame;	// ナビゲーションエリア
			_CommonFrame	=	ConfigurationLayout.Instance.CommonFrame;			// 共通エリア
			_ControllerFrame	=	ConfigurationLayout.Instance.ControllerFrame;	// コントローラエリア
			_MimicFrame		=	ConfigurationLayout.Instance.MimicFrame;			// 構成図エリア
			_PrivateFrame	=	ConfigurationLayout.Instance.PrivateFrame;		// 個別エリア
		}

		/// <summary>
		/// 画面の幅
		/// </summary>
		public override int	Width
		{
			get
			{
				// The layout value is converted to int by LayoutBaseExt.Int on every read; the
				// other size properties follow the same pattern.
				return LayoutBaseExt.Int(_MainWindow.Width);
			}
		}

		/// <summary>
		/// 画面の高さ
		/// </summary>
		public override int	Height
		{
			get
			{
				return LayoutBaseExt.Int(_MainWindow.Height);
			}
		}

		/// <summary>
		/// 画面タイトル
		/// </summary>
		public override string WindowTitle
		{
			get
			{
				// Returns the inherited _WindowTitle field as it stands; this class never assigns
				// it.
				return _WindowTitle;
			}
		}

		/// <summary>
		/// フォントサイズの
		/// </summary>
		public override int FontSize
		{
			get
			{
				// Read from ApplicationManager on every access, so a changed font size shows up at
				// the next binding refresh.
				return ApplicationManager.Instance.FontSizeWindow;
			}
		}


		//----------------------------------------------------
		// ナビゲーションエリア
		//----------------------------------------------------
		/// <summary>
		///  ナビゲーションエリアの高さ
		/// </summary>
		public int HeightNavigation
		{
			get
			{
				return LayoutBaseExt.Int(_NavigationFrame.Height);
			}
		}

		/// <summary>
		///  ナビゲーションエリアの幅
		/// </summary>
		public int WidthNavigation
		{
			get
			{
				return LayoutBaseExt.Int(_NavigationFrame.Width);
			}
		}

		//----------------------------------------------------
		// 共通フレーム
		//----------------------------------------------------
		/// <summary>
		///  共通フレームの高さ
		/// </summary>
		public int HeightCommon
		{
			get
			{
				return LayoutBaseExt.Int(_CommonFrame.Height);
			}
		}




		//----------------------------------------------------
		// コントローラフレーム
		//----------------------------------------------------
		/// <summary>
		///  コントローラフレームの高さ
		/// </summary>
		public int HeightController
		{
			get
			{
				return LayoutBaseExt.Int(_ControllerFrame.Height);
			}
		}


		//----------------------------------------------------
		// 構成図フレーム
		//----------------------------------------------------
		/// <summary>
		///  構成図フレームの高さ
		/// </summary>
		public int HeightMimic
		{
			get
			{
				return LayoutBaseExt.Int(_MimicFrame.Height);
			}
		}


		//----------------------------------------------------
		// 個別フレーム
		//----------------------------------------------------
		/// <summary>
		///  個別フレームの高さ
		/// </summary>
		public int HeightPrivate
		{
			get
			{
				return LayoutBaseExt.Int(_PrivateFrame.Height);
			}
		}

		//----------------------------------------------------
		// 操作不可オーバーレイ
		//----------------------------------------------------
		/// <summary>
		/// 操作不可オーバーレイの背景色
		/// </summary>
		public string HiddenRectangleColor
		{
			get
			{
				return _HiddenRectangleColor;
			}
			set
			{
				_HiddenRectangleColor =	value;
				// The setter notifies under the name constant even when the new value equals the
				// old one.
				SendPropertyChanged(ViewModelPropertyName.COLOR_HIDDEN_RECTANGLE);
			}
		}

		/// <summary>
		/// 操作不可オーバーレイの背景表示／非表示プロパティ
		/// </summary>
		public VisibilityEnum HiddenRectangleVisibility
		{
			get
			{
				return _HiddenRectangleVisibility;
			}
			set
			{
				_HiddenRectangleVisibility =	value;
				SendPropertyChanged(ViewModelPropertyName.VISIBILITY_HIDDEN_RECTANGLE);
			}
		}

		/// <summary>
		/// 操作不可オーバーレイ(非ブロック設定)の背景表示／非表示プロパティ
		/// </summary>
		public VisibilityEnum HiddenRectangleVisibility_Sub
		{
			get
			{
				return _HiddenRectangleVisibility_Sub;
			}
			set
			{
				_HiddenRectangleVisibility_Sub =	value;
				SendPropertyChanged(ViewModelPropertyName.VISIBILITY_HIDDEN_RECTANGLE_SUB);
			}
		}





		//----------------------------------------------------
		// ウィンドウ更新要求
		//----------------------------------------------------
		/// <summary>
		/// ウィンドウ更新要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override async void DisplayUpdate(CallerEnum callerEnum)
		{
			// Logs the incoming caller before it is replaced by the dialog result.
			C_Logger.Log(LogMessage.MSG051, callerEnum.GetString());


			// 各ダイアログの親EventをMainWindowViewModelに切り替える
			CallerEnum	dialogEnum = await DialogManager.ShowDialog(callerEnum);
			// From here on, callerEnum is the identifier returned by the dialog, not the original
			// caller, so the DEFAULT check and every frame update act on the dialog's outcome.
			callerEnum	=	dialogEnum;

			DisplayUpdateManager.UpdateStatus	=	DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.UPDATING);

			// A DEFAULT result resets the controller area through Defaults before any frame is
			// refreshed.
			if (callerEnum == CallerEnum.DEFAULT)
			{
				Defaults(callerEnum);
			}

			// 共通エリアのDisplayUpdateで、ファボリットを更新しているので、先に、処理すること
			DisplayUpdateManagerFavorites.DisplayUpdate(dialogEnum);
			// 更新要求中を通知（更新中に、再度更新要求が発生した場合、処理終了後に、もう一度DisplayUpdateを呼ぶ）
			DisplayUpdateManager.DisplayUpdate(dialogEnum);

			// ウォーターマーク
			DisplayUpdateManagerWatermark.DisplayUpdate(dialogEnum);




			// The try covers only the frame updates. An exception there is logged at ERROR level
			// and swallowed, so the status reset after the catch still runs.
			try
			{
				// コントローラタブの部品／グレーアウトを更新
				ControllerFrameViewModel.Instance.DisplayUpdate(callerEnum);
				FavoritesDialogViewModel.Instance.DisplayUpdate(callerEnum);



				// The dialog-open state is converted to a bool. While a dialog is open, the
				// common, mimic and private frames are skipped, but the controller and favourites
				// dialog are still updated.
				if (!DisplayUpdateStatusEnumExt.GetBool(DialogManager.IsDialogOpen))
				{
					// 共通エリアのDisplayUpdateで、I_MOVED属性をクリアしているので、コントローラエリアロード後に、処理すること
					CommonFrameViewModel.Instance.DisplayUpdate(callerEnum);

					/////////////////////////////
					// 各フレームのDisplayUpdate（取得情報に合わせてテキスト表示を変化）
					/////////////////////////////

					// 構成図エリアのDisplayUpdate
					MimicFrameViewModel.Instance.DisplayUpdate(callerEnum);
					// 個別エリアのDisplayUpdate
					PrivateFrameViewModel.Instance.DisplayUpdate(callerEnum);
					
				}
			}
			catch (System.Exception e)
			{
				C_Logger.Log(e, LogEnum.ERROR);
			}


			// Returns the update manager to waiting once the frame updates finish or fail.
			DisplayUpdateManager.UpdateStatus	=	DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.WAITING);


		}


		//----------------------------------------------------
		// タブ切り替え
		//----------------------------------------------------
		/// <summary>
		/// コントローラエリアのタブ切り替え
		/// </summary>
		/// <param name="nextView">TabEnum</param>
		public void ChangeViewCommand(TabEnum nextView)
		{
			// コントローラのタブ切り替え
			ControllerFrameViewModel.Instance.ChangeViewCommand(nextView);
		}



		//----------------------------------------------------
		// ウィンドウ初期化要求
		//----------------------------------------------------
		/// <summary>
		/// ウィンドウ初期化要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override void Defaults(CallerEnum callerEnum)
		{
			// Start and end log entries bracket the defaults reset of the controller area.
			C_Logger.Log_START(LogMessage.MSG049);


			///////////////////////////////
			// ワークエリア初期化
			///////////////////////////////

			// コントローラエリア
			ControllerFrameViewModel.Instance.Defaults(callerEnum);

			C_Logger.Log_END(LogMessage.MSG049);
		}



		//----------------------------------------------------
		// 各モデルのプロパティ再通知
		//----------------------------------------------------
		/// <summary>
		/// 各モデルのプロパティ再通知
		/// </summary>
		protected override void SetPropertyChanged()
		{
			// The base notifications go first; then only the overlay colour and the main overlay
			// visibility are re-sent, not the _Sub visibility.
			base.SetPropertyChanged();

			// 以下はWindowViewModelBaseの記載内容じゃなくて、MainWindowViewModel用の記述
			SendPropertyChanged( ViewModelPropertyName.COLOR_HIDDEN_RECTANGLE, ViewModelPropertyName.VISIBILITY_HIDDEN_RECTANGLE );

		}


		//----------------------------------------------------
		// 呼出し(DisplayUpdate)
		//----------------------------------------------------
		/// <summary>
		/// 呼出し(DisplayUpdate)
		/// </summary>
		/// <param name="callEventModel">呼出し情報</param>
		/// <returns>true:OK／false:NG</returns>
		public override bool	CalledDisplayUpdate(CallEventModel callEventModel)
		{
			// DisplayUpdate is async void, so this call returns at its first await, and true is
			// returned before the refresh has finished.
			CallerEnum	callerEnum	=	callEventModel.Caller;

			DisplayUpdate(callerEnum);
			return true;
		}


		//----------------------------------------------------
		// 呼出し(Rootの呼出し）
		//----------------------------------------------------
		/// <summary>
		/// 呼出し(Rootの呼出し）
		/// </summary>
		/// <param name="callEventModel">呼出しイベント</param>
		/// <returns>true:OK／false:NG</returns>
		public override bool	CalledRootEvent(CallEventModel callEventModel)
		{

			///////////////
			// 二重処理防止
			///////////////
			C_Logger.Log(LogMessage.MSG052);
			// Writes the raw caller name at TRACE level alongside the message log above.
			C_Logger.Log("Call", callEventModel.Caller.ToString(), LogEnum.TRACE);

			// When CliclAllow is DISALLOW, every caller falls through with no action, and the
			// method still returns true.
			if (CliclAllow.GetBool())
			{
				switch (callEventModel.Caller)
				{
					// OK switches CliclAllow to DISALLOW before notifying ReleaseDebugManager, so
					// a second OK or any later root event is ignored from then on.
					case CallerEnum.OK:
														// okボタン
														CliclAllow	=	AllowEnum.DISALLOW;		// 不許可へ切替え
														ReleaseDebugManager.ClickedOkButton();
														SetPropertyChanged();
														break;

					// Cancel leaves CliclAllow as ALLOW, so further events are still handled after
					// it.
					case CallerEnum.CANCEL:
														// キャンセルボタン
														ReleaseDebugManager.ClickedCancelButton();
														SetPropertyChanged();
														break;

					// The tab carried by the event is handed on to the controller frame's tab
					// switch.
					case CallerEnum.NAVIGATION_AREA:

														// ナビゲーションエリア
														// ナビゲーションエリアのタブ選択が変わった場合
														// 他のナビゲーションも呼び出すことがあるため、タブEnumを見て判断する
														///////////////////////////////////////////////////////////////////////////////

														// コントローラエリアのタブ変更
														ChangeViewCommand(callEventModel.Tab);
														break;


					// Any other caller is accepted without action.
					default:
														break;

				}
			}


			// Always reports success, whether or not the event was acted on.
			return true;
		}



	}
}
