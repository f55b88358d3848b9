/*
 * Writes application logs through one shared LogFileManager that is created on first access and
 * holds a single StreamWriter. SyncCreateWriteStream reads the directory, file name and encoding
 * from a ConfigurationLog, and opens the file for appending only if the directory exists. The open
 * writer is exposed through WriteStream. CloseStream disposes the writer and clears the field, and
 * the finalizer calls it so the file is released when the object is collected.
 */
namespace CalraTec.V4Driver.PrinterExtension.Managers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Text;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Extention;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;

    /// <summary>アプリケーションログ出力のFileManagerクラス</summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "仕様のため問題なし")]
    internal class LogFileManager : FileManager
    {
        /// <summary>コンフィグファイルManagerの staticインスタンス</summary>
        protected static LogFileManager _Instance;

        /// <summary>ストリームライター</summary>
        protected StreamWriter _WriteStream;

        /// <summary>インスタンスプロパティ</summary>
        /// <returns>インスタンス</returns>
        public static LogFileManager Instance
        {
            // The instance is built on the first read while the field is null; every later read
            // returns that same object.
            get
            {
                // インスタンスチェック
                if (_Instance == null)
                {
                    // インスタンス取得
                    _Instance = new LogFileManager();
                }

                // インスタンスの返却
                return _Instance;
            }
        }

        /// <summary>ストリームライタープロパティ</summary>
        /// <value>ストリームライター</value>
        /// <returns>ストリームライター</returns>
        public StreamWriter WriteStream
        {
            // Null until SyncCreateWriteStream succeeds, and null again after CloseStream or a
            // failed create.
            get { return this._WriteStream; }
        }

        /// <summary>デストラクタ</summary>
        ~LogFileManager()
        {
            // クローズ
            this.CloseStream();
        }

        /// <summary>同期で WiteStream 生成を行う。</summary>
        /// <typeparam name="CT">パスの型</typeparam>
        /// <param name="filePath">クラス</param>
        /// <returns>成功：True 失敗：False</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "業務要件のため不可避。")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "2", Justification = "引数チェック済みのためエラーなし。")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = "引数チェック済みのためエラーなし。")]
        public override bool SyncCreateWriteStream<CT>(CT filePath)
        {
            // 戻り値
            var rtn = false;

            // 初期化
            _WriteStream = null;

            // If filePath is not a ConfigurationLog, the cast yields null and reading Directory
            // throws, which the catch logs before returning false.
            try
            {
                // 引数チェック
                if (!Equals(filePath, null))
                {
                    // Config情報
                    ConfigurationLog arg = filePath as ConfigurationLog;

                    // フォルダ
                    string dir = arg.Directory;

                    // ディレクトリ存在確認
                    if (ExistDirectory(dir))
                    {
                        // ファイル名
                        string fileName = arg.FileName;

                        // エンコード
                        string encoding = arg.Encoding;

                        // ファイル作成
                        string path = dir.CreateFilePath(fileName);

                        // ストリーム作成
                        _WriteStream = new StreamWriter(path, true, Encoding.GetEncoding(encoding));

                        // ストリーム確認
                        if (_WriteStream != null)
                        {
                            // The true argument makes the writer append to an existing file or
                            // create a new one, and an unknown encoding name throws inside the
                            // try.
                            rtn = true;
                        }
                        else
                        {
                            // ストリームが生成できない場合はログを出力する。
                            LogManager.Log(LogMessage.MSG016);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // システムエラー
                LogManager.Log(e, LogEnum.ERROR);
            }

            // Returns false for a null argument, a missing directory (nothing is logged in that
            // case) or any caught exception, leaving WriteStream null.
            return rtn;
        }

        /// <summary>クローズメソッド</summary>
        protected bool CloseStream()
        {
            // 戻り値
            bool rtn = false;

            // ストリームライター
            if (_WriteStream != null)
            {
                // Dispose flushes buffered text and closes the file; a failure is swallowed, so
                // the method returns false and the field keeps the writer.
                try
                {
                    // クローズ
                    _WriteStream.Dispose();
                    // Clearing the field makes a second call skip the close and return false.
                    _WriteStream = null;
                    rtn = true;
                }
                catch (Exception)
                {
                    // 処理なし
                }
            }

            // True only when an open writer was disposed in this call.
            return rtn;
        }
    }
}
