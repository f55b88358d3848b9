using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.ReleaseDebug.Base
{
    /// <summary>
    /// リリースデバッグ用UIメインのI/F
    /// </summary>
    interface IReleaseDebugManager
    {
        /// <summary>
        /// ウィンドウのタイトル
        /// </summary>
        string WindowTitle { get; set; }

        /// <summary>
        /// Capabilities XMLファイルのリードストリームを返却する。
        /// </summary>
        /// <returns>リードストリーム</returns>
        Stream GetReadStreamCapabilities();

        /// <summary>
        /// プリントチケットXMLファイルのリードストリームを返却する。
        /// </summary>
        /// <returns>リードストリーム</returns>
        Stream GetReadStreamTickets();

        /// <summary>
        /// プリントチケットXMLファイルのライトストリームを返却する。
        /// </summary>
        /// <returns>ライトストリーム</returns>
        Stream GetWriteStreamTickets();

        /// <summary>
        /// プロパティバッグXMLファイル(ドライバ用)のリードストリームを返却する。
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>リードストリーム</returns>
        Stream GetReadStreamPropertyBagDriver(string schemaName);

        /// <summary>
        /// プロパティバッグXMLファイル(ドライバ用)のライトストリームを返却する。
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ライトストリーム</returns>
        Stream GetWriteStreamPropertyBagDriver(string schemaName);

        /// <summary>
        /// プロパティバッグのビューモデルをパースする(ドライバ)
        /// </summary>
        /// <param name="propertyBagNode">プロパティバッグのModel</param>
        /// <returns>リターンコード</returns>
        bool ParsePropertyBagDriver(out PropertyBagNode propertyBagNode);

        /// <summary>
        /// プロパティバッグ取得(ドライバ)
        /// </summary>
        /// <returns>リターンコード</returns>
        bool GetStringDriver(List<string> keys, out Dictionary<string, string> keyValues);

        /// <summary>
        /// プロパティバッグ設定(ドライバ)
        /// </summary>
        /// <returns>リターンコード</returns>
        bool SetStringDriver(Dictionary<string, string> keyValues);

        /// <summary>
        /// プロパティバッグXMLファイル(キュー用)のリードストリームを返却する。
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>リードストリーム</returns>
        Stream GetReadStreamPropertyBagQueue(string schemaName);

        /// <summary>
        /// プロパティバッグXMLファイル(キュー用)のライトストリームを返却する。
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ライトストリーム</returns>
        Stream GetWriteStreamPropertyBagQueue(string schemaName);

        /// <summary>
        /// プロパティバッグのビューモデルをパースする(キュー)
        /// </summary>
        /// <param name="propertyBagNode">プロパティバッグのModel</param>
        /// <returns>リターンコード</returns>
        bool ParsePropertyBagQueue(out PropertyBagNode propertyBagNode);

        /// <summary>
        /// プロパティバッグ取得(キュー)
        /// </summary>
        /// <returns>リターンコード</returns>
        bool GetStringQueue(List<string> keys, out Dictionary<string, string> keyValues);

        /// <summary>
        /// プロパティバッグ設定(キュー)
        /// </summary>
        /// <returns>リターンコード</returns>
        bool SetStringQueue(Dictionary<string, string> keyValues);

        /// <summary>
        /// ドライバ名を返却する。
        /// </summary>
        /// <returns>ドライバ名</returns>
        string GetDriverName();

        /// <summary>
        /// プロパティバッグXMLファイル(ユーザー用)のリードストリームを返却する。
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>リードストリーム</returns>
        Stream GetReadStreamPropertyBagUser(string schemaName);

        /// <summary>
        /// プロパティバッグXMLファイル(ユーザー用)のライトストリームを返却する。
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ライトストリーム</returns>
        Stream GetWriteStreamPropertyBagUser(string schemaName);

        /// <summary>
        /// プロパティバッグのビューモデルをパースする(ユーザー)
        /// </summary>
        /// <param name="propertyBagNode">プロパティバッグのModel</param>
        /// <returns>リターンコード</returns>
        bool ParsePropertyBagUser(out PropertyBagNode propertyBagNode);

        /// <summary>
        /// プロパティバッグ取得(ユーザー)
        /// </summary>
        /// <returns>リターンコード</returns>
        bool GetStringUser(List<string> keys, out Dictionary<string, string> keyValues);

        /// <summary>
        /// プロパティバッグ設定(ユーザー)
        /// </summary>
        /// <returns>リターンコード</returns>
        bool SetStringUser(Dictionary<string, string> keyValues);

        /// <summary>
        /// プロパティバッグ取得(ユーザー)
        /// </summary>
        /// <returns>リターンコード</returns>
        /// <remarks>XML形式の要素を扱いたい場合に使用します。</remarks>
        bool GetXElementUser(List<string> keys, out Dictionary<string, XElement> keyValues);

        /// <summary>
        /// プロパティバッグ設定(ユーザー)
        /// </summary>
        /// <returns>リターンコード</returns>
        /// <remarks>XML形式の要素を扱いたい場合に使用します。</remarks>
        bool SetXElementUser(Dictionary<string, XElement> keyValues);

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        void ClickedOkButton();

        /// <summary>
        /// Cancelボタン押下時処理
        /// </summary>
        void ClickedCancelButton();

        /// <summary>
        /// メインWindowOpen
        /// </summary>
        /// <returns>リターンコード</returns>
        bool OpenMainWindow();

        /// <summary>
        /// Windowの終了処理
        /// </summary>
        void WindowClosing();

        /// <summary>
        /// ドライバ情報を取得する。
        /// </summary>
        /// <remarks>非同期メソッド。呼び出し先で完了するのを待機する必要があります。</remarks>
        Task<bool> GetDriverInformation();

        /// <summary>
        /// ドライバパースデータをModelに変換する
        /// </summary>
        /// <returns>リターンコード</returns>
        bool ConvertModels();
    }
}
