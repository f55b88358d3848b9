using System;
using System.Text;
using System.Windows.Media;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels
{
	internal class AboutPageViewModel : DialogViewModelBase<AboutPageViewModel>
	{
		/// <summary>
		/// ドライバ名
		/// </summary>
		private string _DriverName;
		/// <summary>
		/// バージョン
		/// </summary>
		private string _Version;
		/// <summary>
		/// コピーライト
		/// </summary>
		private string _Copyright;
		/// <summary>
		/// 画像
		/// </summary>
		private ImageSource _Image;

		public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
		{
			var instance = ApplicationManager.Instance;
			_DriverName = instance.DriverName;
			_Version = instance.Version;
			_Copyright = instance.Copyright;

			// Starts as null so that a failed lookup can be detected; GetImageSource fills it
			// through the ref parameter.
			ImageSource image = null;
			// When the lookup returns false, _Image is not assigned and keeps its earlier value,
			// which is null on a first Init.
			if (ResourcesManagerImage.Instance.GetImageSource(ImageResourcesEnum.ABOUT, ref image))
			{
				_Image = image;
			}

			// The fields are filled before the base initialisation runs.
			base.Init(parentEvent, displayUpdateEvent, rootEvent);
			return;
		}

		/// <summary>
		/// ダイアログタイトル
		/// </summary>
		public override string WindowTitle
		{
			get
			{
				// The title is looked up from the string resources on every read rather than
				// cached in a field.
				return ResourcesManager.Instance.GetString(ResourcesEnum.ABOUT_DIALOG_TITLE);
			}
		}

		/// <summary>
		/// ドライバ名
		/// </summary>
		public string DriverName
		{
			get
			{
				return _DriverName;
			}
		}
		/// <summary>
		/// バージョン
		/// </summary>
		public string Version
		{
			get
			{
				return _Version;
			}
		}
		/// <summary>
		/// コピーライト
		/// </summary>
		public string Copyright
		{
			get
			{
				return _Copyright;
			}
		}
		/// <summary>
		/// 画像
		/// </summary>
		public ImageSource Image
		{
			get
			{
				return _Image;
			}
		}

		//----------------------------------------------------
		// ダイアログ更新要求
		//----------------------------------------------------
		/// <summary>
		/// ダイアログ更新要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			// Nothing to refresh: every value shown here was captured in Init.
			return;
		}

		//----------------------------------------------------
		// ダイアログ初期化要求
		//----------------------------------------------------
		/// <summary>
		/// ダイアログ初期化要求
		/// </summary>
		/// <param name="callerEnum">呼出しの識別子</param>
		public override void Defaults(CallerEnum callerEnum)
		{
			return;
		}

		//----------------------------------------------------
		// 呼出し(DisplayUpdate)
		//----------------------------------------------------
		/// <summary>
		/// 呼出し(DisplayUpdate)
		/// </summary>
		/// <param name="callEventModel">呼出しイベント</param>
		/// <returns>true:OK／false:NG</returns>
		public override bool CalledDisplayUpdate(Models.CallEventModel callEventModel)
		{
			// Always reports success, since there is nothing to update.
			return true;
		}

		//----------------------------------------------------
		// 呼出し(親Eventの呼出し）
		//----------------------------------------------------
		/// <summary>
		/// 呼出し(親Eventの呼出し）
		/// </summary>
		/// <param name="callEventModel">呼出しイベント</param>
		/// <returns>true:OK／false:NG</returns>
		public override bool CalledParentEvent(Models.CallEventModel callEventModel)
		{
			// Passes the event straight to the root handler and returns that handler's result, so
			// this dialog adds no handling of its own.
			return CallRootEvent(callEventModel);
		}

	}
}
