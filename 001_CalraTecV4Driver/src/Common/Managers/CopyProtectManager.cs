/*
 * Encrypts and decrypts the stored init values of schema controls through the native AES wrapper
 * reached via CryptionDllManager.Instance, using the static SEED as the key. The public
 * Encopyprotect() walks the CRYPTION schema names and looks up each control model. For each
 * created ParameterDefUserControlModelBase it replaces the tickets node's ParameterInitValue with
 * Base64 ciphertext and marks the control PROTECT. The public Decopyprotect() walks the same
 * names, handles only created ShTextBoxModel controls, writes the plaintext back and marks them
 * NONE. Both private helpers call the native function twice: first with a null buffer to learn the
 * output size, then with a buffer of that size.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using System;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// コピーガードマネージャクラス
    /// </summary>
    internal class CopyProtectManager : ManagerBase
    {
        /// <summary>
        /// AES暗号化/復号化キー
        /// </summary>
        public static string SEED;

        #region 暗号化
        /// <summary>
        /// 暗号化全部実行
        /// </summary>
        /// <returns>結果</returns>
        public static bool Encopyprotect()
        {
            // isResult is never changed after this point, so the pass returns true even when
            // single values fail to encrypt. Those failures show up only in the helper's log
            // entries.
            LogManager.Log_START(LogMessage.MSG111);
            //戻り値
            var isResult = true;
            //ユーザコントロールモデル
            var userControlModel = SingletonModelBase<UserControlModels>.Instance;
            //CRYPTION全てのスキーマ名
            foreach (var schemaName in SchemaListEnum.CRYPTION.GetSchemaNames())
            {
                LogManager.Log_TARGET(schemaName);
                //スキーマ名でスキーマNodeを取得
                var schemaNode = userControlModel.GetUserControlModel(schemaName);
                // A schema name with no control model is logged and skipped rather than treated as
                // an error, so the remaining names are still processed.
                if (object.Equals(schemaNode, null))
                {
                    //スキーマNodeが取得できない場合
                    //スキーマNodeが取得できませんでした。　ユーザーコントロール名：[?]
                    //スキーマNodeが見つからない場合は、暗号化対象と縛りはないので、エラーとしてはしない。
                    LogManager.Log(LogMessage.MSG121);
                    continue;
                }
                // Only controls whose CreateStatus reads true are encrypted, and the cast uses
                // `as` after the `is` check.
                if (schemaNode is ParameterDefUserControlModelBase && (schemaNode as ParameterDefUserControlModelBase).CreateStatus.GetBool())
                {
                    //スキーマ情報コントロールの場合
                    var schemaInformationParameterDefUserControlModel = schemaNode as ParameterDefUserControlModelBase;
                    var ticketsNode = schemaInformationParameterDefUserControlModel.TicketsParameterInitNode;
                    //現在値
                    var currentValue = ticketsNode.ParameterInitValue;
                    // currentValue is reused as the out argument, so on failure it is overwritten
                    // with an empty string. The tickets node is only written inside the success
                    // branch, so it keeps its original text and the flag stays unchanged.
                    if (Encopyprotect(currentValue, out currentValue))
                    {
                        //正常に暗号化できた場合
                        //スキーマに保存されている情報にセットする。
                        ticketsNode.ParameterInitValue = currentValue;
                        //暗号化フラグをONに
                        schemaInformationParameterDefUserControlModel.CryptionEnum = CryptionEnum.PROTECT;
                    }
                }
            }
            LogManager.Log_END(LogMessage.MSG111, isResult.ToString());
            return isResult;
        }

        /// <summary>
        /// 暗号化処理
        /// </summary>
        /// <param name="plainText">渡されたデータ</param>
        /// <param name="copyprotectedText">暗号化したデータ</param>
        /// <returns>結果</returns>
        private static bool Encopyprotect(string plainText, out string copyprotectedText)
        {
            //戻り値
            var isResult = false;
            //暗号化処理後のデータ
            copyprotectedText = string.Empty;
            // Any exception inside the try, including one from the native wrapper, is logged with
            // MSG113 and makes the helper return false with an empty output.
            try
            {
                //AES暗号化クラス
                var aesCryptgraphy = CryptionDllManager.Instance;
                //AES暗号化キー
                var pszSeed = SEED;
                //入力バイトデータ
                var pbyData = System.Text.Encoding.Unicode.GetBytes(plainText + "\0");
                //出力バイトデータのサイズ(00ではじめてサイズをもらうのはAES暗号化DLLでそういう仕様のため)
                uint puiEnclen = 0;
                // This is the size query. Passing a null output buffer asks the DLL to write the
                // required length into puiEnclen, and any non-zero return counts as failure here.
                if (aesCryptgraphy.Encode_AES(pszSeed, pbyData, null, ref puiEnclen) != 0)
                {
                    //ログ書き込み(00 暗号化)
                    LogManager.Log(LogMessage.MSG113);
                    //ログ書き込み(AES暗号化依存関係のNativeDLLのエラーです。出力バイトデータのサイズ取得失敗)
                    LogManager.Log(LogMessage.MSG115);
                    return isResult;
                }
                //出力バイトデータ(00ではじめてサイズをもらうのはAES暗号化DLLでそういう仕様のため)
                var pbyEnc = new byte[puiEnclen];
                // This is the fill call, and its success rule differs from the size query: here a
                // return below 1 is failure. The buffer was sized from puiEnclen in the previous
                // call.
                if (aesCryptgraphy.Encode_AES(pszSeed, pbyData, pbyEnc, ref puiEnclen) < 1)
                {
                    //ログ書き込み(00 暗号化)
                    LogManager.Log(LogMessage.MSG113);
                    //ログ書き込み(AES暗号化依存関係のNativeDLLのエラーです。出力バイトデータ作成失敗)
                    LogManager.Log(LogMessage.MSG116);
                    return isResult;
                }

                //暗号化処理後のデータにセット
                copyprotectedText = Convert.ToBase64String(pbyEnc);
                //各化処理ができたためtrueにする
                isResult = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(LogMessage.MSG113); //00 暗号化
                LogManager.Log(ex, LogEnum.ERROR);//例外
            }
            return isResult;
        }
        #endregion

        #region 復号化
        /// <summary>
        /// 復号化全部実行
        /// </summary>
        /// <returns>結果</returns>
        public static bool Decopyprotect()
        {
            //戻り値
            var isResult = true;
            //ユーザコントロールモデル
            var userControlModel = SingletonModelBase<UserControlModels>.Instance;
            //CRYPTION全てのスキーマ名
            foreach (var schemaName in SchemaListEnum.CRYPTION.GetSchemaNames())
            {
                //スキーマ名でスキーマNodeを取得
                LogManager.Log_TARGET(schemaName);
                // The same lookup and skip-on-missing rule as in encryption applies, so a missing
                // control never fails the pass.
                var schemaNode = userControlModel.GetUserControlModel(schemaName);
                if (object.Equals(schemaNode, null))
                {
                    //スキーマNodeが取得できない場合
                    //スキーマNodeが取得できませんでした。　ユーザーコントロール名：[?]
                    //スキーマNodeが見つからない場合は、復号化対象と縛りはないので、エラーとしてはしない。
                    LogManager.Log(LogMessage.MSG121);
                    continue;
                }
                // Decryption checks for ShTextBoxModel, a narrower type than the
                // ParameterDefUserControlModelBase check used when encrypting. Controls of other
                // types keep their ciphertext.
                if (schemaNode is ShTextBoxModel && (schemaNode as ShTextBoxModel).CreateStatus.GetBool())
                {
                    //スキーマ情報コントロールの場合
                    var schemaInformationUserControlModel = schemaNode as ShTextBoxModel;
                    var ticketsNode = schemaInformationUserControlModel.TicketsParameterInitNode;
                    //現在値
                    var currentValue = ticketsNode.ParameterInitValue;
                    // On failure the out value is empty, but nothing is written back, so the
                    // stored ciphertext and the PROTECT flag remain.
                    if (Decopyprotect(currentValue, out currentValue))
                    {
                        //正常に復号化できた場合
                        schemaInformationUserControlModel.Text = currentValue;
                        //スキーマに保存されている情報にセットする。
                        schemaInformationUserControlModel.InitValue = currentValue;
                        // The plaintext is written to three places: the visible Text, InitValue
                        // and the tickets node. This keeps the displayed value consistent with the
                        // stored one.
                        ticketsNode.ParameterInitValue = currentValue;
                        //暗号化フラグをOFFに
                        schemaInformationUserControlModel.CryptionEnum = CryptionEnum.NONE;
                    }
                }
            }
            return isResult;
        }

        /// <summary>
        /// 復号化処理
        /// </summary>
        /// <param name="copyprotectedText">暗号化されたデータ</param>
        /// <param name="plainText">復号化したデータ</param>
        /// <returns>結果</returns>
        private static bool Decopyprotect(string copyprotectedText, out string plainText)
        {
            // Start and end logging brackets each value here, whereas in encryption they bracket
            // the whole pass instead.
            LogManager.Log_START(LogMessage.MSG112);
            //戻り値
            var isResult = false;
            //復号化処理後のデータ
            plainText = string.Empty;
            try
            {
                //AES暗号化クラス
                var aesCryptography = CryptionDllManager.Instance;
                //変数
                var seed = SEED;
                // Convert.FromBase64String throws on null or malformed Base64. The catch below
                // turns that into a false result.
                var copyProtectData = Convert.FromBase64String(copyprotectedText);
                //出力バイトデータのサイズ(00ではじめてサイズをもらうのはAES暗号化DLLでそういう仕様のため)
                uint puiDeclen = 0;
                // The ciphertext length is passed explicitly to the native call, unlike the
                // encrypt call, which takes only the array.
                var encodeLen = copyProtectData.Length;
                // This size query follows the same rule as in encryption: a null buffer is passed
                // and a non-zero return means failure. On failure the else branch is skipped and
                // false is returned.
                if (aesCryptography.Decode_AES(seed, copyProtectData, (uint)encodeLen, null, ref puiDeclen) != 0)
                {
                    //ログ書き込み(00 復号化)
                    LogManager.Log(LogMessage.MSG114);
                    //ログ書き込み(AES暗号化依存関係のNativeDLLのエラーです。出力バイトデータのサイズ取得失敗)
                    LogManager.Log(LogMessage.MSG115);
                }
                else
                {
                    //出力バイトデータ(00ではじめてサイズをもらうのはAES暗号化DLLでそういう仕様のため)
                    var pbyDec = new byte[puiDeclen];
                    // After this call succeeds, only the first puiDeclen bytes, as reported back
                    // by the DLL, are decoded as UTF-16. The full allocated buffer is not decoded.
                    if (aesCryptography.Decode_AES(seed, copyProtectData, (uint)encodeLen, pbyDec, ref puiDeclen) < 1)
                    {
                        //ログ書き込み(00 復号化)
                        LogManager.Log(LogMessage.MSG114);
                        //ログ書き込み(AES暗号化依存関係のNativeDLLのエラーです。出力バイトデータ作成失敗)
                        LogManager.Log(LogMessage.MSG116);
                    }
                    else
                    {
                        //復号化処理後のデータにセット
                        plainText = System.Text.Encoding.Unicode.GetString(pbyDec, 0, (int)puiDeclen);
                        //各化処理ができたためtrueにする
                        isResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // MSG114 marks a decryption failure, and the exception itself is logged at ERROR
                // level.
                LogManager.Log(LogMessage.MSG114); //00 復号化
                LogManager.Log(ex, LogEnum.ERROR);//例外
            }
            // The end entry is written on every path, including failures and exceptions, because
            // every path falls through to this line instead of returning early.
            LogManager.Log_END(LogMessage.MSG112, isResult.ToString());
            //復号化処理
            return isResult;
        }
        #endregion
    }
}
