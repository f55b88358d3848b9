using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// 呼び出し先Eventインターフェイス
    /// </summary>
    interface ICalledEvent
    {
        /// <summary>
        /// 画面呼び出し後の通知メソッド
        /// </summary>
        /// <remarks>1つ戻るの時の前画面更新処理</remarks>
        /// <param name="callEventModel">呼び出しモデル</param>
        /// <returns>リターンコード</returns>
        bool CalledDisplayUpdate(CallEventModel callEventModel);

        /// <summary>
        /// 画面呼び出し後の通知メソッド(PrnInstのメソッドを呼ぶ)
        /// </summary>
        /// <remarks>1つ戻るの時の前画面取得処理</remarks>
        /// <param name="callEventModel">呼び出しモデル</param>
        /// <returns>リターンコード</returns>
        bool CalledRootEvent(CallEventModel callEventModel);
    }
}
