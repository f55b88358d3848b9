/*
 * Backs a margin-less button tied to the About entry of the shared UserControlModels singleton.
 * DisplayUpdate loads that entry through SetModel, and UpdateUserControlModels writes this view
 * model's button model back to the same slot. A click writes log message MSG167 with the view
 * model name, then raises a display update event with CallerEnum.NONE.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 保守情報起動ボタンクラス
    /// </summary>
    internal class AboutViewModel : ShButtonNoMarginViewModelBase<AboutViewModel>
    {

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			SetModel(SingletonModelBase<Models.UserControlModels>.Instance.About);
		}

		/// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
		{
			SingletonModelBase<Models.UserControlModels>.Instance.About = _ShButtonNoMarginModel;
		}

		/// <summary>
		/// ボタン押下時の処理
		/// </summary>
		public override void OnClick()
		{
			// The log entry is written before the event is raised, so it comes before anything the
			// display update handlers do.
			LogManager.Log(LogMessage.MSG167, VIEW_MODEL_NAME);

			//表示更新イベント
			CallDisplayUpdateEvent(CallerEnum.NONE);
		}
    }
}
