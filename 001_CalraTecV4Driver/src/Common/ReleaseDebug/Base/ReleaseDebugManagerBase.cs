/*
 * Base class for release/debug managers that validates the job-handling inputs, repairs invalid
 * ones, loads driver information and writes the ticket and user property-bag outputs.
 * GetDriverInformation parses capabilities, tickets and the driver and queue property bags into
 * the shared singleton managers. ConvertModels then turns the loaded data into user-control
 * models, and the ValidateModels, DefaultModels, FormatOutputTickets and OutputPropertyBagUser
 * methods work on that shared UserControlModels state. Output destinations come from the virtual
 * GetWriteStreamTickets and _OutputPropertyBagUser, which derived classes override. The base
 * versions supply no stream and write nothing.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Managers.DisplayUpdateManagers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.PrinterExtension.Managers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Printing;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ReleaseDebug.Base {
    /// <summary>
    /// ReleaseDebugManager基底クラス
    /// </summary>
    internal class ReleaseDebugManagerBase {

        /// <summary>
        /// チケットの書き込みストリーム準備
        /// </summary>
        /// <returns>チケットの書き込みストリーム</returns>
        public virtual Stream GetWriteStreamTickets() {
            // The base version has no destination. OutputTickets gets its write stream only
            // through this override point, so a derived class decides where tickets go.
            return null;
        }

        /// <summary>
        /// オプション検証
        /// </summary>
        /// <returns>検証結果</returns>
        public bool ValidateModels(bool showFlag = true) {
            //戻り値
            bool returnValue = true;
            //メッセージリスト
            var messages = new List<ResourcesEnum>();

            //ユーザー名が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateUserName()) {
                // Every check runs even after one fails, so all invalid fields are reported
                // together rather than only the first.
                returnValue = false;
                // Messages are collected in check order. For example, an invalid user name and an
                // invalid PIN give [VALIDATION_ERROR_USER_NAME, VALIDATION_ERROR_PIN_CODE] and a
                // false result.
                messages.Add(ResourcesEnum.VALIDATION_ERROR_USER_NAME);
            }
            //ジョブ名が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateJobName()) {
                // Each failure clears returnValue, and nothing sets it back to true, so a single
                // failure decides the result.
                returnValue = false;
                messages.Add(ResourcesEnum.VALIDATION_ERROR_JOB_NAME);
            }
            //ログイン名が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateLoginName()) {
                // Login name is checked separately from user number even though DefaultModels
                // resets Authentication for either one.
                returnValue = false;
                messages.Add(ResourcesEnum.VALIDATION_ERROR_LOGIN_NAME);
            }
            //ユーザー番号が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateUserNumber()) {
                // The result still depends on the earlier checks. Passing here does not undo an
                // earlier failure.
                returnValue = false;
                messages.Add(ResourcesEnum.VALIDATION_ERROR_USER_NUMBER);
            }
            //認証PIN番号が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidatePinCode()) {
                // The PIN check is last, so its message, when present, is always at the end of the
                // list.
                returnValue = false;
                // This list is used only for the dialog below and is not returned to the caller.
                messages.Add(ResourcesEnum.VALIDATION_ERROR_PIN_CODE);
            }
            //オプションが不正 かつ 表示する
            if (!returnValue && showFlag) {
                // All failures go into one dialog. With showFlag false, the caller gets only the
                // boolean and no user feedback.
                DialogManager.ShowMessageBox(messages);
            }

            //戻り値
            return returnValue;
        }

        /// <summary>
        /// オプションデフォルト
        /// </summary>
        protected void DefaultModels() {
            //UserControlModels
            var model = SingletonModelBase<UserControlModels>.Instance;

            //メッセージリスト
            var messages = new List<ResourcesEnum>();

            //ユーザー名が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateUserName()) {
                //データをデフォルトで更新
                model.UserName.Default();
                // The validators are rerun here instead of reusing ValidateModels' result, so each
                // field is reset only if it is still invalid. The messages list above is never
                // filled or shown.
                model.UserNameString.Default();
            }
            //ジョブ名が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateJobName()) {
                //データをデフォルトで更新
                model.JobName.Default();
                // The job name and its string form are reset as a pair so that the two
                // representations match.
                model.JobNameString.Default();
            }
            //ログイン名が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateLoginName()) {
                //データをデフォルトで更新
                model.Authentication.Default();
                // Authentication is reset along with the login fields, and it is reset again if
                // the user number is also invalid. Running Default twice is harmless here because
                // nothing is read between the two calls.
                model.LoginName.Default();
                // The password is cleared together with the login name, so a default login name
                // never keeps an earlier password.
                model.Password.Default();
            }
            //ユーザー番号が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidateUserNumber()) {
                //データをデフォルトで更新
                model.Authentication.Default();
                // The user number shares the Authentication reset with the login branch but leaves
                // the login name and password as they are.
                model.UserNumber.Default();
            }
            //認証PIN番号が検証エラー
            if (!DisplayUpdateManagerJobHandling.ValidatePinCode()) {
                //データをデフォルトで更新
                model.PinCode.Default();
                // The PIN code and its string form are reset together, like the other paired
                // fields.
                model.PinCodeString.Default();
            }
        }

        /// <summary>
        /// チケットを加工する
        /// </summary>
        /// <returns></returns>
        protected bool FormatOutputTickets() {

            // The models are rearranged first, then the tickets are read and formatted into
            // xElement. The read stream is disposed before the backup and the output step run. If
            // formatting fails, the method returns false right away, and neither the backup nor
            // the output happens.
            bool returnValue = false;

            // UserControlModelの再配置
            UserControlModelsManager.Instance.RearrangeUserControlModels();
            //出力ファイルチケット
            XElement xElement = null;

            // Ticketsを加工する ...(仕様：v4_driver 概要設計書.xlsx , ID : FR0000_094)
            // チケットマネージャーの取得
            var ticketsManager = SingletonManagerBase<TicketsManager>.Instance;
            // チケットマネージャーの入力ストリーム取得
            using (Stream stream = ticketsManager.GetReadSream()) {
                // チケットのフォーマット処理
                if (!ticketsManager.Format(stream, out xElement)) {
                    // フォーマット処理失敗時、処理しない
                    return returnValue;
                }
            }

            // バックアップ
            BackupManager.Instance.BackupTicketsOutput(xElement);

            // 出力する ...(仕様：v4_driver 概要設計書.xlsx , ID : FR0000_095)
            returnValue = OutputTickets(xElement);

            // 成果確認
            return returnValue;
        }

        /// <summary>
        /// チケットファイルを出力する
        /// </summary>
        /// <param name="xElement">出力チケット情報</param>
        protected bool OutputTickets(XElement xElement) {

            // The START and END log entries bracket the whole method, and the END entry records
            // the final result even after an exception.
            LogManager.Log_START(LogMessage.MSG029);
            // The result starts false, so any exception or failed write gives false.
            bool result = false;
            // Exceptions from getting the stream, writing or disposing are logged here and never
            // rethrown to the caller.
            try {
                // 出力する ...(仕様：v4_driver 概要設計書.xlsx , ID : FR0000_095)
                // チケットマネージャーの取得
                var ticketsManager = SingletonManagerBase<TicketsManager>.Instance;
                // The write result is taken inside the using block but checked after it, so the
                // stream is already disposed when the result is judged.
                bool writeResult;
                // チケットマネージャーの入力ストリーム取得
                using (Stream streamTikckets = GetWriteStreamTickets()) {
                    // Tikcketデータファイルの書き込み
                    writeResult = ticketsManager.Write(streamTikckets, xElement);
                }

                // 書き込み処理失敗時、処理しない
                if (writeResult) {
                    //正常に終了
                    result = true;
                }
            } catch (Exception e) {
                // An exception leaves result false, and the END log below still runs.
                LogManager.Log(e, LogEnum.ERROR);
            }

            // 成果確認
            LogManager.Log_END(LogMessage.MSG029, result.ToString());
            // Returns true only when the write reported success and no exception occurred.
            return result;
        }

        /// <summary>
        /// UserのPropertyBagファイルを出力する
        /// </summary>
        protected bool OutputPropertyBagUser() {


            // The steps are to collect the values, back them up, then write them through the
            // virtual _OutputPropertyBagUser.
            LogManager.Log_START(LogMessage.MSG093);
            // The result stays false unless the override reports success.
            bool result = false;
            // The backup is taken before the write, so it holds the values even when the write
            // fails.
            try {
                // 出力する値
                Dictionary<string, string> keyValues = GetValuesForOutputPropertyBagUser();
                //バックアップ
                BackupManager.Instance.BackupPropertyBagUser(keyValues);

                // オーバーライド先 値を出力データファイルに書き込む
                if (!_OutputPropertyBagUser(keyValues)) {
                    // エラーログ
                    LogManager.Log(LogMessage.MSG156);
                } else {
                    // Success depends only on the override's return value, and in the base class
                    // that is always true.
                    result = true;
                }
            } catch (Exception e) {
                // Exceptions from collecting, backing up or writing are all logged here and give a
                // false result.
                LogManager.Log(e, LogEnum.ERROR);
            }

            // 成果確認
            LogManager.Log_END(LogMessage.MSG093, result.ToString());
            // The END log carries the same result that is returned.
            return result;
        }

        /// <summary>
        /// 出力データファイルに書き込む
        /// </summary>
        /// <param name="keyValues">プロパティパック値データ</param>
        protected virtual bool _OutputPropertyBagUser(Dictionary<string, string> keyValues) {
            // Writes nothing and reports success. On the base class, OutputPropertyBagUser
            // therefore returns true after only the backup.
            return true;
        }

        /// <summary>
        /// 辞書を作成する
        /// </summary>
        /// <param name="keys">取得キー</param>
        /// <param name="keyValues">出力例</param>
        /// <returns>成果確認</returns>
        protected bool CreateDictionary(List<string> keys, out Dictionary<string, string> keyValues, PropertyBagNode propertyBagNode) {

            // The result is true whenever the loop finishes, even if no key was found.
            bool result = false;
            // The out dictionary is created before the try block, so callers always get a non-null
            // dictionary, which may be partly filled if an exception stops the loop.
            keyValues = new Dictionary<string, string>();

            // Keys with no matching node are skipped, and repeated keys keep their first value.
            // For example, keys [A, B, A] with B missing give {A: value} and true.
            try {
                // UserControlModelの取得
                foreach (var key in keys) {
                    // UserControlModelの取得
                    PropertyNode propertyNode = propertyBagNode.SearchPropertyNodeDictionary(key);
                    //UserControlModelが null か
                    if (!object.Equals(propertyNode, null) && !keyValues.ContainsKey(key)) {
                        //名前と現在の値を辞書に復帰
                        keyValues.Add(key, propertyNode.PropertyValue);
                    }
                }

                // Missing keys are not treated as failure. Only an exception makes the result
                // false.
                result = true;
            } catch (Exception e) {
                // An exception leaves result false, and the dictionary keeps the entries added so
                // far.
                LogManager.Log(e, LogEnum.ERROR);
            }
            // The caller has to check this flag and cannot rely on the dictionary size to detect
            // failure.
            return result;
        }

        /// <summary>
        /// 出力データファイルに書き込む値を取得
        /// </summary>
        /// <returns>出力データファイルに書き込む値</returns>
        protected Dictionary<string, string> GetValuesForOutputPropertyBagUser() {

            // 出力する値
            var keyValues = new Dictionary<string, string>();
            // UserControlModels
            var model = SingletonModelBase<UserControlModels>.Instance;

            // 対象のプロパティパックの名称リストから1つを取得 ...(仕様：v4_driver 概要設計書.xlsx , ID : FR0000_093) 
            foreach (string schemaName in SchemaListEnum.USER_PROPERTY_BAG.GetSchemaNames()) {
                // ログ：対象
                LogManager.Log_TARGET(schemaName, LogEnum.TARGET);

                // パラメーター定義SNの列挙型取得
                var schemaEnum = SchemaName.ParameterDefSNExt.GetEnum(schemaName);
                // Only the login-name entry can be skipped here. The other listed cases simply
                // break and fall through to the common model lookup below.
                switch (schemaEnum) {
                    // Windowsログイン名使用が可の場合
                    case ParameterDefSN.JOB_LOGIN_NAME_STRING:
                        //使用ポリシー
                        if (SingletonManagerBase<DeviceSettingsManager>.Instance.UseWindowsLoginNameAsLoginName == PrintPolicy.ON) {
                            // When the device policy says to use the Windows login name, the
                            // login-name string is left out of the user property bag.
                            continue;
                        }
                        // With the policy off, the login name is handled like the other schema
                        // names.
                        break;
                    // ジョブパスコード
                    case ParameterDefSN.JOB_PASSCODE_STRING:
                    // シークレットジョブ_名前
                    case ParameterDefSN.JOB_NAME_STRING:
                    // ユーザー名
                    case ParameterDefSN.JOB_USER_NAME_STRING:
                    // ユーザー番号
                    case ParameterDefSN.JOB_USER_NUMBER_STRING:
                    // ログイン名とパスワード
                    case ParameterDefSN.JOB_LOGIN_NAME_PASSWORD_STRING:
                        // These cases need no special handling, and any schema name not listed
                        // also goes on to the lookup.
                        break;
                }

                // チケットパラメータ名から、UserControlValuesを取得する
                object getUserControlModel = model.GetUserControlModel(schemaName);
                // UserControlModelが取得できない場合
                if (getUserControlModel == null) {
                    // エラーログ
                    LogManager.Log(LogMessage.MSG121);
                } else if (getUserControlModel is ParameterDefUserControlModelBase ctrl
                    && ctrl.CreateStatus.GetBool()) {
                    //変換済みのPropertyBagNode
                    string value = (getUserControlModel as ParameterDefUserControlModelBase).TicketsParameterInitNode.ParameterInitValue;
                    // 辞書に追加
                    keyValues.Add(schemaName, value);
                }
            }

            // A value is added only for models of type ParameterDefUserControlModelBase whose
            // CreateStatus is true. A null model is logged, and models of other types are skipped
            // silently, so the dictionary can be empty.
            return keyValues;
        }

        /// <summary>
        /// 出力データファイルに書き込む
        /// </summary>
        /// <param name="filePathBase">出力対象ファイル</param>
        /// <param name="keyValues">出力対象の値</param>
        /// <returns>成果確認</returns>
        protected bool WritePropertyBag<T>(T filePathBase, Dictionary<string, string> keyValue)
            where T : FilePathBase<T> {

            // 処理結果用変数
            bool isSuccess = false;
            //ファイルマネージャ
            FileManager fileManager = new FileManager();
            // Filled by PropertyBagParser.Format through ref and then saved back to the same
            // filePathBase.
            XElement printerExtension = null;

            // プロパティパックファイルの読み取り
            fileManager.SyncCreateReadStream(filePathBase);
            // The read stream is disposed at the end of this block, before the write stream for
            // the same filePathBase is opened.
            using (Stream readStream = fileManager.ReadStream) {
                // ストリームがない場合
                if (object.Equals(readStream, null)) {
                    // If there is no read stream, the method logs and returns false, and nothing
                    // is written.
                    LogManager.Log(LogMessage.MSG016);
                    // Returns before SyncCreateWriteStream is called, so the existing file is left
                    // as it is.
                    return isSuccess;
                }
                // フォーマット処理
                if (!PropertyBagParser.Format(readStream, keyValue, ref printerExtension)) {
                    // A failed format also returns false before any write stream is created, so
                    // the file stays unchanged.
                    return isSuccess;
                }
            }

            // プロパティパックファイルの書き込み
            fileManager.SyncCreateWriteStream(filePathBase);
            // The write stream is opened only after a successful read and format.
            using (Stream writeStream = fileManager.WriteStream) {
                // ストリームがない場合
                if (object.Equals(writeStream, null)) {
                    // The same log message is used for a missing write stream as for a missing
                    // read stream.
                    LogManager.Log(LogMessage.MSG016);
                    // Returns false without saving, even though the formatted content already
                    // exists.
                    return isSuccess;
                }
                // 書き込み
                printerExtension.Save(writeStream);
                // Success is set only after Save returns. An exception from Save is not caught
                // here and reaches the caller.
                isSuccess = true;
            }

            //成果確認
            return isSuccess;
        }

        /// <summary>
        /// 出力データファイルに書き込む
        /// </summary>
        /// <param name="filePathBase">出力対象ファイル格納ディレクトリ(ファイカル名までは不要)</param>
        /// <param name="keyValues">出力対象の値</param>
        /// <returns>成果確認</returns>
        protected bool WritePropertyBag<T>(T filePathBase, Dictionary<string, XElement> keyValues)
            where T : FilePathBase<T> {

            // Each key becomes its own file named key plus the XML extension inside
            // filePathBase.Directory, and the XElement value is its content.
            bool isSuccess = false;
            //ファイルマネージャ
            FileManager fileManager = new FileManager();

            // プロパティパックファイルの書き込み
            String dire = filePathBase.Directory;
            // Exceptions from any entry stop the loop and give false, and files already written
            // stay in place.
            try {
                // 値を出力データファイルに書き込む
                foreach (string key in new List<string>(keyValues.Keys)) {
                    // デバッグログ
                    LogManager.Log_TARGET(key, LogEnum.TARGET);
                    // 出力データ
                    XElement xeFilePathBase = keyValues[key];
                    // The file name comes only from the dictionary key, so a key of ABC is written
                    // as ABC with the XML extension in the directory.
                    fileManager.SyncCreateWriteStream(dire, key + ExtentionEnum.XML.GetString());
                    // Each entry gets its own stream, which is disposed before the next key is
                    // processed.
                    using (Stream writeStream = fileManager.WriteStream) {
                        // ストリームがない場合
                        if (object.Equals(writeStream, null)) {
                            // A missing stream is logged, and only this entry is skipped.
                            LogManager.Log(LogMessage.MSG016);
                            // A skipped entry does not change the result, so the method can still
                            // return true when some files were not written.
                            continue;
                        }
                        // 書き込み
                        xeFilePathBase.Save(writeStream);
                    }
                }

                // True means the loop finished without an exception. It does not mean every key
                // was written.
                isSuccess = true;
            } catch (Exception e) {
                // An exception is logged, and the method returns false.
                LogManager.Log(e, LogEnum.ERROR);
            }

            //成果確認
            return isSuccess;
        }

        /// <summary>
        /// ドライバ情報ディレクトリ からデータを読み取る
        /// </summary>
        /// <returns>データ取得の正否</returns>
        async public Task<bool> GetDriverInformation() {
            // The result becomes true only if all of these succeed: the capabilities parse, the
            // tickets parse, the driver and queue property-bag parses, reading the driver name,
            // setting the driver type and reading the seed. Any earlier failure returns false, and
            // state set before that point stays set.
            bool returnFlag = false;
            //UserControlModelsManger
            UserControlModelsManager userControlModelsManager = SingletonManagerBase<UserControlModelsManager>.Instance;
            //アプリケーション
            ApplicationManager applicationManager = SingletonManagerBase<ApplicationManager>.Instance;
            //プリントキャパビリティ
            CapabilitiesManager capabilitiesManager = SingletonManagerBase<CapabilitiesManager>.Instance;
            //プリントキャパビリティをDLLから読んで Models にセットする
            using (Stream stream = capabilitiesManager.GetReadSream()) {
                //非同期で解析する
                if (await capabilitiesManager.Parse(stream)) {
                    //読んで格納したHoldsをModelにセット
                    userControlModelsManager.PrintCapabilitiesNode = capabilitiesManager.PrintCapabilitiesNode.Clone();
                } else {
                    // A capabilities parse failure ends the method before the tickets are read.
                    return returnFlag;
                }
            }
            //ティケット
            TicketsManager ticketsManager = SingletonManagerBase<TicketsManager>.Instance;
            //ティケットをDLLから読んで Models にセットする
            using (Stream stream = ticketsManager.GetReadSream()) {
                //非同期で解析する
                if (await ticketsManager.Parse(stream)) {
                    //読んで格納したHoldsをModelにセット
                    userControlModelsManager.PrintTicketsNode = ticketsManager.PrintTicketsNode;
                } else {
                    // A tickets parse failure returns false. The capabilities node has already
                    // been stored on the models manager by then.
                    return returnFlag;
                }
            }
            //プロパティバッグドライバ
            PropertyBagManagerDriver propertyBagManagerDriver = SingletonManagerBase<PropertyBagManagerDriver>.Instance;
            //PropertyBagNode
            PropertyBagNode propertyBagNodeDriver = null;
            // PropertyBagDriverをDLLから読んで Models にセットする
            if (propertyBagManagerDriver.Parse(out propertyBagNodeDriver)) {
                //言語
                FeatureNode jolLocale = ticketsManager.PrintTicketsNode.GetFeatureNode(FeatureSN.JOB_LOCALE.GetString());
                //存在しない場合
                string suffixLocalize = string.Empty;
                // The locale suffix comes from the selected JOB_LOCALE option in the parsed
                // tickets. If the ticket has no JOB_LOCALE feature, the suffix falls back to US
                // English.
                if (jolLocale != null) {
                    //ローカライズ接尾辞
                    suffixLocalize = jolLocale.SelectedOption.SchemaName;
                } else {
                    //アメリカ英語
                    suffixLocalize = JobLocaleSN.ENGLISH_UNITED_STATES.GetString();
                }
                //ローカライズ接尾辞の設定
                applicationManager.SetSuffixLocalizeQueue(suffixLocalize);

                //プロパティバッグドライバ
                PropertyBagManagerQueue propertyBagManagerQueue = SingletonManagerBase<PropertyBagManagerQueue>.Instance;
                //PropertyBagNode
                PropertyBagNode propertyBagNodeQueue = null;
                //PropertyBagDriverをDLLから読んで Models にセットする
                if (propertyBagManagerQueue.Parse(out propertyBagNodeQueue)) {
                    //読んで格納したQueueをModelにセット
                    userControlModelsManager.QueuePropertyBagNode = propertyBagNodeQueue;


                    //条件に使用するドライバ名
                    string driverName = string.Empty;
                    //PropertyBagNodeからドライバ名の取得
                    if (propertyBagNodeDriver.GetPropertyValue(PropertyBagSN.DRIVER_NAME, out driverName)) {
                        //ドライバ名の設定
                        applicationManager.SetDriverInfo(driverName);
                        //ドライバタイプが設定されていない場合
                        if (!applicationManager.IsSetDriverType()) {
                            //条件に使用するドライバタイプ
                            string driverType = string.Empty;
                            //PropertyBagNodeからドライバ名の取得
                            if (!propertyBagNodeDriver.GetPropertyValue(PropertyBagSN.DRIVER_TYPE, out driverType)) {
                                // A driver bag without DRIVER_TYPE is treated as SU05. This step
                                // runs only when no driver type is set yet.
                                driverType = DriverType.SU05.ToString();
                            }
                            // If the driver type is rejected, the method returns false before the
                            // seed and the text limits are read.
                            if (!applicationManager.SetDriverType(driverType)) {
                                //終了
                                return returnFlag;
                            }
                        }

                        //条件に使用するseed
                        string seed = string.Empty;
                        //PropertyBagNodeからseed の取得
                        if (propertyBagNodeDriver.GetPropertyValue(PropertyBagSN.SEED, out seed)) {
                            //seed を CopyProtectManager にセット
                            CopyProtectManager.SEED = seed;

                            //お気に入りの最大文字数
                            string textBoxMaxValue = string.Empty;
                            // Defaults to "20" when the driver bag has no favorites limit. The
                            // limit is stored as a string.
                            if (!propertyBagNodeDriver.GetPropertyValue(PropertyBagSN.FAVORITES_STRING_MAX_VALUE, out textBoxMaxValue)) {
                                //お気に入りの最大文字数の格納
                                textBoxMaxValue = "20";
                            }
                            // This is set only on the path where the seed was found. Without a
                            // seed, the text limits keep their earlier values.
                            userControlModelsManager.TextBoxMaxValue = textBoxMaxValue;
                            //安全ポリシーのお気に入り文字数最大値を取得
                            string textBoxMaxValueWatermark = string.Empty;
                            // The watermark favorites limit is separate and defaults to "100".
                            if (!propertyBagNodeDriver.GetPropertyValue(PropertyBagSN.WATERMARK_FAVORITES_STRING_MAX_VALUE, out textBoxMaxValueWatermark)) {
                                //最大文字数が取得できなかった場合
                                textBoxMaxValueWatermark = "100";
                            }
                            //最大文字数をセット
                            userControlModelsManager.TextBoxMaxValueWatermark = textBoxMaxValueWatermark;

                            //表示順
                            string paperSizeDisplayOrder = string.Empty;
                            //表示順
                            propertyBagNodeQueue.GetPropertyValue(PropertyBagSN.PAPER_SIZE_DISPLAY_ORDER, out paperSizeDisplayOrder);
                            //紙サイズの表示順設定
                            applicationManager.SetMediaSizeOrder(paperSizeDisplayOrder);
                            //成功
                            returnFlag = true;
                        }
                    }
                }
            }
            // Paper size order is read from the queue bag, and its GetPropertyValue result is
            // ignored, so whatever it leaves in paperSizeDisplayOrder is passed to
            // SetMediaSizeOrder.
            return returnFlag;
        }


        /// <summary>
        /// オプション読込されたデータをHolds に Models に変換し
        /// UserControlModel に再設定する
        /// </summary>
        /// <returns>変換できたかどうか</returns>
        public bool ConvertModels() {
            //変換結果に使用する
            bool returnValue = false;
            //ユーザーコントロールマネジャー
            UserControlModelsManager manager = SingletonManagerBase<UserControlModelsManager>.Instance;
            //変換の失敗
            if (!manager.Convert()) {
                //エラーログ
                LogManager.Log(LogMessage.MSG007);
            } else {
                //プロパティユーザーマネジャー
                PropertyBagManagerUser propertyBagManagerUser = SingletonManagerBase<PropertyBagManagerUser>.Instance;
                //プロパティパックノード
                PropertyBagNode propertyBagNode = null;
                //プロパティユーザーをDLLから读んでModelsに格納する
                if (propertyBagManagerUser.Parse(out propertyBagNode)) {
                    //読んで格納したUserをModelにセット
                    propertyBagManagerUser.PropertyBagNode = propertyBagNode;
                    //プロパティバッグノードの情報をユーザーコントロールモデルに反映させる
                    if (!propertyBagManagerUser.UpdateUserControlModels()) {
                        //エラーログ
                        LogManager.Log(LogMessage.MSG007);
                        // ConvertModels returns false here only when the user property bag parsed
                        // but could not be applied to the models. If the parse itself fails, the
                        // update is skipped and conversion continues. CopyProtectManager.SEED is
                        // assigned in GetDriverInformation, so that method runs first when the
                        // seed is needed for the copy-protect step.
                        return returnValue;
                    }
                }
                //SEEDを使ってコピーガード
                CopyProtectManager.Decopyprotect();
                // 機種情報ファイルに紐つける情報（Modelsに格納）
                SingletonManagerBase<DeviceSettingsManager>.Instance.SetDeviceSettings();
                //お気に入りモデルの作成
                if (!manager.CreateFavoritesModels()) {
                    //エラーログ
                    LogManager.Log(LogMessage.MSG007);
                } else {
                    //表示更新
                    DisplayUpdateManager.DisplayUpdate(CallerEnum.APP);
                    //正常に終了
                    returnValue = true;
                }
            }

            //戻り値の格納
            return returnValue;
        }
    }
}
