/*
 * Drives the release-mode print dialog through the printer-extension event arguments given to the
 * constructor, which every ticket, property-bag, queue, request and window call uses. The stream
 * getters and protected bag getters hand out the driver, queue and user property bags, and each
 * Parse method fills a PropertyBagNode from its schema list and passes it to BackupManager. The OK
 * button validates the models, formats the output tickets, writes the user bag and starts an
 * asynchronous ticket validation. CompletedValidate then commits the ticket at once, or first asks
 * the user through a conflict dialog, and PrintTicketCommitCompleted completes the request and
 * closes the window. The _RequestCompleted state is shared with WindowClosing, which cancels the
 * request unless CloseWindow has already marked it COMPLETED.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.PrinterExtensionLibrary;
using CalraTec.V4Driver.Common.ReleaseDebug.Base;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.PrinterExtension.Helpers;
using CalraTec.V4Driver.PrinterExtension.Models;
using CalraTec.V4Driver.PrinterExtension.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Xml.Linq;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.PrinterExtension.ReleaseDebug
{
    /// <summary>
    /// リリース版管理クラス
    /// </summary>
    internal class ReleaseManager : ReleaseManagerBase, IReleaseDebugManager
    {
        #region メンバー変数

        /// <summary>
        /// Set once in the constructor and never replaced, so it must be non-null before any member
        /// that reads tickets, bags, the queue or the request is called.
        /// </summary>
        private IPrinterExtensionEventArgs _PrinterExtensionEventArgs;

        #endregion

        #region コンストラクタ(Main)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printerExtensionEventArgs">IPrinterExtensionEventArgsデータ</param>
		public ReleaseManager(IPrinterExtensionEventArgs printerExtensionEventArgs)
		{
			//初期化
			_PrinterExtensionEventArgs = printerExtensionEventArgs;
			// Starts as NOT_COMPLETE so that closing the window cancels the request unless the
			// commit path or the Cancel button has run CloseWindow first.
			_RequestCompleted = RequestEnum.NOT_COMPLETE;
		}

        #endregion

        #region Driver

        /// <summary>
        /// Queueが持つキャパシティーの読み込みストリームを取得する
        /// </summary>
        /// <returns>読み込みストリーム</returns>
        public Stream GetReadStreamCapabilities()
        {
            // Returns the capabilities the ticket reports, not the ticket contents, which
            // GetReadStreamTickets returns instead.
            return _PrinterExtensionEventArgs.Ticket.GetCapabilities().GetReadStream();
        }

        /// <summary>
        /// Queueが持つProperty情報の読み込みストリームを取得する
        /// </summary>
        /// <returns>読み込みストリーム</returns>
        public Stream GetReadStreamTickets()
        {
            return _PrinterExtensionEventArgs.Ticket.GetReadStream();
        }

        /// <summary>
        /// 印刷物に対して情報を付加する、ヘッダーとトレイラを追加する書き込みストリームを
        /// 取得する
        /// </summary>
        /// <returns>書き込みストリーム</returns>
        public override Stream GetWriteStreamTickets()
        {
            return _PrinterExtensionEventArgs.Ticket.GetWriteStream();
        }

        /// <summary>
        /// ドライバー固有のプロパティバグを読み込みストリームで取得する
        /// </summary>
        /// <param name="schemaName">要求するスキーマ名</param>
        /// <returns>読み込みストリーム</returns>
        public Stream GetReadStreamPropertyBagDriver(string schemaName)
        {
            return _PrinterExtensionEventArgs.DriverProperties.GetReadStream(schemaName);
        }

        /// <summary>
        /// ドライバー固有のプロパティバグを書き込みストリームで取得する
        /// ドライバー本体で実行される
        /// </summary>
        /// <param name="schemaName">要求するスキーマ名</param>
        /// <returns>書き込みストリーム</returns>
        public Stream GetWriteStreamPropertyBagDriver(string schemaName)
        {
            return _PrinterExtensionEventArgs.DriverProperties.GetWriteStream(schemaName);
        }

        /// <summary>
        /// ドライバー固有のプロパティバグを解析する
        /// </summary>
        /// <returns>解析したType並びにデータの格納したPropertyBagNode</returns>
        public bool ParsePropertyBagDriver(out PropertyBagNode propertyBagNode)
        {
            // Returns true whenever it returns normally, because result is set true after parsing
            // and backup with no check in between. A failure in parsing or backup surfaces as an
            // exception, so the end log and the return are never reached.
            LogManager.Log_START(LogMessage.MSG037);
            bool result = false;

            //解析対象スキーマ名一覧を取得する
            List<string> schemaNames = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.DRIVER_PROPERTY_BAG);

            //解析対象を取得する
            IPrinterPropertyBag target = _PrinterExtensionEventArgs.DriverProperties;

            //Propertybagの解析
            propertyBagNode = ParsePropertyBag(target, schemaNames);

            //Propertybackup
            BackupManager.Instance.BackupPropertyBagDriver(propertyBagNode);

            result = true;

            LogManager.Log_END(LogMessage.MSG037, result.ToString());            

            return result;
        }

        /// <summary>
        /// PrinterPropertyBagDriverを取得する
        /// </summary>
        /// <returns>PrinterPropertyBag</returns>
        protected override IPrinterPropertyBag GetPrinterPropertyBagDriver()
        {
            // Base-class hook that exposes the same driver bag the stream methods above use.
            IPrinterPropertyBag result = _PrinterExtensionEventArgs.DriverProperties;

            return result;
        }

        #endregion

        #region Queue

        /// <summary>
        /// Queue内で使用されているプロパティバグを読み込みストリームで取得する
        /// </summary>
        /// <param name="schemaName">要求するスキーマ名</param>
        /// <returns>読み込みストリーム</returns>
        public Stream GetReadStreamPropertyBagQueue(string schemaName)
        {
            return _PrinterExtensionEventArgs.Queue.GetProperties().GetReadStream(schemaName);
        }

        /// <summary>
        /// Queue内で使用されているプロパティバグを書き込みストリームで取得する
        /// ドライバー本体で実行される
        /// </summary>
        /// <param name="schemaName">要求するスキーマ名</param>
        /// <returns>書き込みストリーム</returns>
        public Stream GetWriteStreamPropertyBagQueue(string schemaName)
        {
            return _PrinterExtensionEventArgs.Queue.GetProperties().GetWriteStream(schemaName);
        }

        /// <summary>
        /// キャビネットに格納されているプロパティバグを解析する
        /// </summary>
        public bool ParsePropertyBagQueue(out PropertyBagNode propertyBagNode)
        {
            LogManager.Log_START(LogMessage.MSG079);

            bool result = false;
          
            //解析対象スキーマ名一覧を取得する
            List<string> schemaNames = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.QUEUE_PROPERTY_BAG, false);

            //カスタム用紙サイズを追加
            schemaNames.Add(SchemaName.PropertyBagSNExt.GetString(SchemaName.PropertyBagSN.PAPER_SIZE_DISPLAY_ORDER));

            //ローカライズ用文字列を取得する
            string suffixLocalize = SingletonManagerBase<ApplicationManager>.Instance.SuffixLocalizeQueue;

            //解析対象を取得する
            IPrinterPropertyBag target = _PrinterExtensionEventArgs.Queue.GetProperties();

            //Propertybagの解析
            propertyBagNode = ParsePropertyBag(target, schemaNames, suffixLocalize);

            //Propertybackup
            BackupManager.Instance.BackupPropertyBagQueue(propertyBagNode);

            result = true;


            LogManager.Log_END(LogMessage.MSG079, result.ToString());

            return result;
        }

        /// <summary>
        /// PrinterPropertyBagQueueを取得する
        /// </summary>
        /// <returns>PrinterPropertyBag</returns>
        protected override IPrinterPropertyBag GetPrinterPropertyBagQueue()
        {
            // Calls GetProperties on each use, the same way the queue stream and parse methods get
            // the bag.
            IPrinterPropertyBag result = _PrinterExtensionEventArgs.Queue.GetProperties();

            return result;
        }

        /// <summary>
        /// Queueの機種名を取得する
        /// </summary>
        /// <returns>機種名</returns>
        public string GetDriverName()
        {
            // Scans the local print server's queues for one whose FullName equals this extension's
            // queue name, then takes a field of its comma-separated Description. With Description
            // "A,B,C" the split gives three parts, so index 1 gives "B"; with Description "A"
            // there is one part, so "A" is returned.
            System.Printing.PrintServer printServer = new System.Printing.PrintServer();
            System.Printing.PrintQueueCollection printQueues = printServer.GetPrintQueues();

            //印刷キュー名
            string queueName = _PrinterExtensionEventArgs.Queue.Name;
            //デバイス機種名
            string driverName = queueName;
            // If no queue matches, the loop ends without assignment and the queue name itself is
            // returned.
            foreach (System.Printing.PrintQueue printQueue in printQueues)
            {
                // string.Equals is an ordinal, case-sensitive comparison, so names that differ
                // only in letter case do not match.
                if (printQueue.FullName.Equals(queueName))
                {
                    string[] strBuf = printQueue.Description.Split(SPLIT_CHAR);
                    int idx = 0;
                    if (strBuf.Length >= 2)
                    {
                        idx = 1;
                    }
                    driverName = strBuf[idx];
                    break;
                }
            }
            return driverName;
        }       

        #endregion

        #region User

        /// <summary>
        /// ユーザー固有のプロパティバグを読み込みストリームで取得する
        /// </summary>
        /// <param name="schemaName">要求するスキーマ名</param>
        /// <returns>読み込みストリーム</returns>
        public Stream GetReadStreamPropertyBagUser(string schemaName)
        {
            return _PrinterExtensionEventArgs.UserProperties.GetReadStream(schemaName);
        }

        /// <summary>
        /// ユーザー固有のプロパティバグを書き込みストリームで取得する
        /// ドライバー本体で実行される
        /// </summary>
        /// <param name="schemaName">要求するスキーマ名</param>
        /// <returns>書き込みストリーム</returns>
        public Stream GetWriteStreamPropertyBagUser(string schemaName)
        {
            return _PrinterExtensionEventArgs.UserProperties.GetWriteStream(schemaName);
        }

        /// <summary>
        /// ユーザー固有のプロパティバグを解析する
        /// </summary>
        /// <returns>解析したType並びにデータの格納したPropertyBagNode</returns>
        public bool ParsePropertyBagUser(out PropertyBagNode propertyBagNode)
        {
            LogManager.Log_START(LogMessage.MSG092);

            bool result = false;

            //解析対象スキーマ名一覧を取得する
            List<string> schemaNames = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.USER_PROPERTY_BAG);

            //解析対象を取得する
            IPrinterPropertyBag target = _PrinterExtensionEventArgs.UserProperties;

            //Propertybagの解析
            propertyBagNode = ParsePropertyBag(target, schemaNames);

            //Propertybackup
            BackupManager.Instance.BackupPropertyBagUser(propertyBagNode);

            result = true;


            LogManager.Log_END(LogMessage.MSG092, result.ToString());

            return result;
        }

        /// <summary>
        /// PrinterPropertyBagUserを取得する
        /// </summary>
        /// <returns>PrinterPropertyBag</returns>
        protected override IPrinterPropertyBag GetPrinterPropertyBagUser()
        {
            IPrinterPropertyBag result = _PrinterExtensionEventArgs.UserProperties;

            return result;
        }

        #endregion

        #region Key、Value

        /// <summary>
        /// キャッシュを認識していないユーザー固有のプロパティバグに、文字列として値を設定する
        /// </summary>
        /// <param name="keyValues">格納先Key、値</param>
        /// <returns>true：成功、false:失敗</returns>
        public override bool SetStringUser(Dictionary<string, string> keyValues)
        {
            bool result = false;

            PropertyBag propertyBag = SingletonModelBase<Configuration>.Instance.UserPropertyBag;
            // When the user bag's Backup flag is off, the condition short-circuits and
            // WritePropertyBag is skipped. When it is on, the base write runs only if
            // WritePropertyBag returned true; otherwise false is returned and nothing is written
            // through the base.
            if (!ConfigurationLogExt.Bool(propertyBag.Backup) || this.WritePropertyBag(propertyBag, keyValues))
            {
                result = base.SetStringUser(keyValues);
            }
            return result;
        }

        /// <summary>
        /// キャッシュを認識していないユーザー固有のプロパティバグに、XelementがXML文字列として値を設定する
        /// </summary>
        /// <param name="keyValues">格納先Key、値</param>
        /// <returns>true：成功、false:失敗</returns>
        public override bool SetXElementUser(Dictionary<string, XElement> keyValues)
        {
            bool result = false;

            PropertyBag propertyBag = SingletonModelBase<Configuration>.Instance.UserPropertyBag;
            // Uses the same Backup gate as SetStringUser, but the values are XElements and are
            // written through the XElement base method.
            if (!ConfigurationLogExt.Bool(propertyBag.Backup) || this.WritePropertyBag(propertyBag, keyValues))
            {
                result = base.SetXElementUser(keyValues);
            }
            return result;
        }

        #endregion

        #region IReleaseDebugManager implementations


        /// <summary>
        /// Ok ボタンを押下した場合の処理
        /// </summary>
        void IReleaseDebugManager.ClickedOkButton()
        {
            LogManager.Log_START(LogMessage.MSG038);

            bool result = false;

            //パラメータチェック
            if (!this.ValidateModels())
            {
                // When validation fails, clicks are allowed again so the user can correct the
                // input, and nothing is written and no ticket validation starts.
                ViewModelBase<MainWindowViewModel>.Instance.CliclAllow = AllowEnum.ALLOW;
            }
            else
            {
                // These steps run before ValidateAsync, so the validation works on the ticket
                // after formatting and after the user bag has been written.
                CopyProtectManager.Encopyprotect();

                //ドライバー印刷チケットフォーマット化
                FormatOutputTickets();

                //プロパティバグを書き込む
                OutputPropertyBagUser();

                //デバイスドライバとプリンタ情報が競合がチェック
                IPrintSchemaAsyncOperation printSchemaAsyncOperation = _PrinterExtensionEventArgs.Ticket.ValidateAsync();
                // The handler is attached before Start so completion cannot be missed. A result of
                // true only means validation was started; the commit happens later in
                // CompletedValidate.
                printSchemaAsyncOperation.Completed += CompletedValidate;
                printSchemaAsyncOperation.Start();

                result = true;
            }

            LogManager.Log_END(LogMessage.MSG038, result.ToString());
        }

        /// <summary>
        /// キャンセルボタンを押下した場合の処理
        /// </summary>
        void IReleaseDebugManager.ClickedCancelButton()
        {
            // The request is cancelled with code 1 and a localized message, and CloseWindow then
            // marks it COMPLETED, so WindowClosing does not cancel it a second time.
            LogManager.Log_START(LogMessage.MSG039);
            
            //ステータス設定
            _PrinterExtensionEventArgs.Request.Cancel(1, SingletonManagerBase<ResourcesManager>.Instance.GetString(ResourcesEnum.COMMIT_CANCEL));

            //コントロールの制御
            CloseWindow();

            LogManager.Log_END(LogMessage.MSG039);
        }

        /// <summary>
        /// Returns true both when a window is shown and when an already running instance is brought
        /// forward instead. It returns false only when an exception is caught.
        /// </summary>
        bool IReleaseDebugManager.OpenMainWindow()
        {
            bool result = true;

            try
            {

                //Viewの取得
                Views.MainWindow view = new Views.MainWindow();

                //WindowのOwner設定
                var windowInteropHelper = new WindowInteropHelper(view);
                // Setting the native owner to the host's parent handle ties the WPF window to the
                // window that opened the dialog.
                windowInteropHelper.Owner = _PrinterExtensionEventArgs.WindowParent;

                // In the modal branch, ShowDialog blocks, so the method returns only after the
                // dialog has closed.
                if (_PrinterExtensionEventArgs.WindowModal)
                {
                    //モーダル
                    view.ShowDialog();
                }
                else
                {
                    //モードレス
                    //重複起動時は、対象ウィンドウをアクティブにして
                    //プロセスを終了する

                    //プロセスの取得
                    Process current = Process.GetCurrentProcess();

                    //実行中のプロセスと同じ名前のプロセスをすべて取得
                    Process[] procs = Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name);

                    //最小化しているウィンドウを元に戻し、手前に表示させる。
                    foreach (Process proc in procs)
                    {
                        //自分以外のプロセス
                        if (current.Id != proc.Id)
                        {
                            //メインウィンドウのウィンドウハンドルを取得
                            IntPtr mainHandle = proc.MainWindowHandle;
                            // A process with no main window (handle zero) is skipped, so a
                            // background instance does not stop a new window from opening.
                            if (IntPtr.Zero != mainHandle)
                            {
                                //ウィンドウをフォアグラウンドに移動(IME等をクリックしても当ウィンドウを残す処理)
                                WindowBehavior.SetForegroundWindow(mainHandle);

                                //処理中断
                                return result;
                            }
                        }
                    }

                    //モードレス起動
                    view.Topmost = true;
                    // Topmost is set around Show to bring the new window in front once, without
                    // keeping it above other windows afterwards.
                    view.Show();
                    view.Topmost = false;

                    //IME等をクリックしても当ウィンドウを残す処理
                    WindowBehavior.SetForegroundWindow(windowInteropHelper.Handle);
                }
            }
            catch (Exception e)
            {
                //ウィンドウ起動エラー
                LogManager.Log(LogMessage.MSG010);
                // Any exception while creating, owning or showing the window is logged twice, once
                // with the fixed message and once with the exception at error level, and turns the
                // result to false.
                LogManager.Log(e, LogEnum.ERROR);

                result = false;
            }

            return result;
        }

        void IReleaseDebugManager.WindowClosing()
        {
            // Runs on every window close, whether it was started by commit, by the Cancel button
            // or by the user closing the window directly.
            LogManager.Log_START(LogMessage.MSG042);

            // 他社ドライバと言語切り替え＆ウィンドウ起動時、ウィンドウがアクティブ化しなくなる（メモ帳も当ドライバのリリースモードもアクティブになる）ため
            //WM_ACTIVATEイベント前に抜けるように移動
            WindowBehavior.SetForegroundWindow(_PrinterExtensionEventArgs.WindowParent);

            // Still NOT_COMPLETE means neither the commit handler nor the Cancel button has run
            // CloseWindow, so a window closed any other way cancels the request here.
            if (object.Equals(_RequestCompleted, RequestEnum.NOT_COMPLETE))
            {
                // 動作テストで何故かここに来るので表示が必要
                LogManager.Log(LogMessage.MSG044);
                //印刷キャンセル表示
                _PrinterExtensionEventArgs.Request.Cancel(1, SingletonManagerBase<ResourcesManager>.Instance.GetString(ResourcesEnum.COMMIT_CANCEL));
            }

            LogManager.Log_END(LogMessage.MSG042);
        }
        #endregion
        #region Method

        /// <summary>
        /// ウィンドウを閉じる
        /// </summary>
        private void CloseWindow()
        {
            LogManager.Log_START(LogMessage.MSG042);

            //キャンセルSTOP
            _RequestCompleted = RequestEnum.COMPLETED;

            //ウィンドウを閉じる
            ViewModelBase<MainWindowViewModel>.Instance.CloseWindow = CloseEnumExt.GetBool(CloseEnum.CLOSE);

            LogManager.Log_END(LogMessage.MSG042);
        }

        /// <summary>
        /// ドライバーIDを取得する
        /// </summary>
        /// <param name="eventArgs">起動パラメーター</param>
        /// <returns>ドライバーID</returns>
        public static string GetDriverId(StartupEventArgs eventArgs)
        {
            // Returns "" when eventArgs is null or carries no arguments. Otherwise it returns the
            // first argument; for Args ["abc", "x"] the result is "abc".
            string driverId = "";

            if (!object.Equals(eventArgs, null))
            {
                try
                {
                    // First throws on an empty Args array; the catch logs it and leaves driverId
                    // as "".
                    driverId = eventArgs.Args.First<string>();
                }
                catch (Exception e)
                {
                    LogManager.Log(LogMessage.MSG002);
                    LogManager.Log(e, LogEnum.ERROR);
                }
            }

            return driverId;
        }

        /// <summary>
        /// 印刷チケットの矛盾をハンドリングする 非同期メソッド
        /// </summary>
        /// <param name="validatedTicket">バリデートされた印刷チケット</param>
        private async void HandleTicketConstraints(IPrintSchemaTicket validatedTicket)
        {
            ResourcesManager resources = SingletonManagerBase<ResourcesManager>.Instance;
            string title = resources.GetString(ResourcesEnum.CONFLICT_TITLE);
            string message = resources.GetString(ResourcesEnum.CONFLICT_MESSAGE);

            // Choosing OK commits the validated ticket despite the conflict. Cancelling re-enables
            // clicks and leaves the window open so the user can change the settings.
            if (await DialogManager.ShowMessageDialog2(
                title,
                message,
                MessageBoxType.OK_CANCEL,
                MessageBoxIcon.INFORMATION))
            {
                CommitPrintTicketAsync(validatedTicket);
            }
            else
            {
                ViewModelBase<MainWindowViewModel>.Instance.CliclAllow = AllowEnum.ALLOW;
            }
        }

        /// <summary>
        /// 印刷チケットを非同期で確定する
        /// </summary>
        /// <param name="validatedTicket">バリデート済みの印刷チケット</param>
        private void CommitPrintTicketAsync(IPrintSchemaTicket validatedTicket)
        {
            LogManager.Log_START(LogMessage.MSG041);

            // Commits the ticket produced by validation, not the original one, and attaches the
            // completion handler before Start so completion cannot be missed.
            IPrintSchemaAsyncOperation printSchemaAsyncOperation = _PrinterExtensionEventArgs.Ticket.CommitAsync(validatedTicket);
            printSchemaAsyncOperation.Completed += PrintTicketCommitCompleted;
            printSchemaAsyncOperation.Start();

            LogManager.Log_END(LogMessage.MSG041);
        }

        /// <summary>
        /// 印刷チケットを非同期でバリデートした後に実行する処理
        /// </summary>
        /// <param name="sender">非同期処理オブジェクト</param>
        /// <param name="e">処理結果</param>
        private void CompletedValidate(object sender, PrintSchemaAsyncOperationEventArgs e)
        {
            LogManager.Log_START(LogMessage.MSG045);

            if (object.Equals(e, null))
            {
                //例外発生
                LogManager.Log(LogMessage.MSG021);
            }

            // Only the no-conflict status commits directly; every other status value goes to the
            // conflict dialog.
            if (e.StatusHResult == S_PT_NO_CONFLICT)
            {
                CommitPrintTicketAsync(e.Ticket);
            }
            else
            {
                // 印刷チケットの矛盾を処理
                HandleTicketConstraints(e.Ticket);
            }

            LogManager.Log_END(LogMessage.MSG045);
        }

        /// <summary>
        /// Commit後に実行する処理
        /// </summary>
        /// <param name="sender">非同期処理オブジェクト</param>
        /// <param name="e">処理結果</param>
        private void PrintTicketCommitCompleted(object sender, PrintSchemaAsyncOperationEventArgs e)
        {
            LogManager.Log_START(LogMessage.MSG046);

            // The request is completed before CloseWindow sets COMPLETED, and that state then
            // keeps WindowClosing from cancelling the finished request.
            _PrinterExtensionEventArgs.Request.Complete();//印刷ジョブを正常終了する

            //ウィンドウを閉じる
            this.CloseWindow();

            LogManager.Log_END(LogMessage.MSG046);
        }

        #endregion

        #region Constant

        /// <summary>
        /// Separator for the queue Description fields that GetDriverName splits.
        /// </summary>
        private static readonly string SPLIT_CHAR = ",";

        //印刷チケットに矛盾なし
        private const int S_PT_NO_CONFLICT = 0x40001;
        #endregion
    }
}
