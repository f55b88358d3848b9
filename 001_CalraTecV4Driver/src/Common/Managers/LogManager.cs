/*
 * Turns messages, level/text tuples and exceptions into tab-separated log records and writes them
 * to the stream from LogFileManager, to Debug output, or to both. Each public overload first asks
 * CheckConfiguration whether its level is switched on, builds a message body, and hands it to
 * WriteLog. WriteLog prefixes each record with the level name, the local date and time, Unix
 * seconds, and the caller's file, line and member. The public static bool switches are shared
 * state set outside this class, and they have no initializers, so they start false and nothing is
 * written until some code turns them on.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using CalraTec.V4Driver.PrinterExtension.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Extention;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// ログ出力マネージャ
    /// </summary>
    class LogManager : ManagerBase
    {
        /// <summary>
        /// デバッグ表示有無
        /// </summary>
        public static bool DEBUG_WRITE;

        /// <summary>
        /// ファイル出力有無
        /// </summary>
        public static bool FILE_WRITE;

        /// <summary>
        /// エラーレベル出力有無
        /// </summary>
        public static bool ERROR;

        /// <summary>
        /// 警告レベル出力有無
        /// </summary>
        public static bool WARN;

        /// <summary>
        /// 詳細レベル出力有無
        /// </summary>
        public static bool TRACE;

        /// <summary>
        /// 通知レベル出力有無
        /// </summary>
        public static bool INFO;

        /// <summary>
        /// カバレッジレベル出力有無
        /// </summary>
        public static bool COVER;

        /// <summary>
        /// Built with DateTimeKind.Unspecified. DateTime subtraction ignores Kind, so subtracting
        /// this from a UTC time gives seconds since 1970 UTC; for example, 00:01:30 UTC on the
        /// epoch day gives 90.
        /// </summary>
        static DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// Field separator between every column of a record, so the output can be read as
        /// tab-separated text.
        /// </summary>
        static string SPLIT = "\t";

        /// <summary>
        /// Indentation unit: an offset of 2 puts eight spaces between the member column and the
        /// message.
        /// </summary>
        static string OFFSET = "    ";

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log(Tuple<LogEnum, string> MSG000
            , int offset = 0,
            [CallerMemberName] string callerMemberName = "",
             [CallerFilePath] string callerFilePath = "",
             [CallerLineNumber] int callerLineNumber = 0)
        {
            // When the level is off, no string is built at all, so disabled logging costs only
            // this switch lookup.
            if (CheckConfiguration(MSG000.Item1))
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(MSG000.Item2);
                // The body keeps a trailing tab, so the written line ends with an empty last
                // column.
                builder.Append(SPLIT);

                WriteLog(MSG000.Item1.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log(Tuple<LogEnum, string> MSG000, string subMessage
            , int offset = 0,
            [CallerMemberName] string callerMemberName = "",
             [CallerFilePath] string callerFilePath = "",
             [CallerLineNumber] int callerLineNumber = 0)
        {
            if (CheckConfiguration(MSG000.Item1))
            {
                StringBuilder builder = new StringBuilder();
                // The tuple text and the sub-message become two tab-separated columns, each
                // followed by a tab.
                builder.Append(MSG000.Item2);
                builder.Append(SPLIT);
                builder.Append(subMessage);
                builder.Append(SPLIT);

                WriteLog(MSG000.Item1.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログ出力(出力レベル指定)
        /// </summary>
        public static void Log(Tuple<LogEnum, string> MSG000, LogEnum logEnum
            , int offset = 0,
            [CallerMemberName] string callerMemberName = "",
             [CallerFilePath] string callerFilePath = "",
             [CallerLineNumber] int callerLineNumber = 0)
        {
            // The message text is written under the level given here instead of the tuple's own.
            Log(Tuple.Create(logEnum, MSG000.Item2), offset, callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log(string message
            , LogEnum logEnum = LogEnum.INFO
            , int offset = 0,
            [CallerMemberName] string callerMemberName = "",
             [CallerFilePath] string callerFilePath = "",
             [CallerLineNumber] int callerLineNumber = 0)
        {
            // With no level given, the message is written as INFO and needs the INFO switch.
            if (CheckConfiguration(logEnum))
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(message);
                builder.Append(SPLIT);
                WriteLog(logEnum.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log(string message
            , string subMessage
            , LogEnum logEnum = LogEnum.INFO
            , int offset = 1,
            [CallerMemberName] string callerMemberName = "",
             [CallerFilePath] string callerFilePath = "",
             [CallerLineNumber] int callerLineNumber = 0)
        {
            if (CheckConfiguration(logEnum))
            {
                StringBuilder builder = new StringBuilder();
                // Writes "name = value" with no trailing tab; offset defaults to 1, so these lines
                // are indented one step under plain messages.
                builder.Append(message);
                builder.Append(" = ");
                builder.Append(subMessage);

                WriteLog(logEnum.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log(string message
            , int subMessage
            , LogEnum logEnum
            , int offset = 1,
            [CallerMemberName] string callerMemberName = "",
             [CallerFilePath] string callerFilePath = "",
             [CallerLineNumber] int callerLineNumber = 0)
        {
            if (CheckConfiguration(logEnum))
            {
                // Same "name = value" form for an int, but the level has no default here and must
                // always be passed.
                StringBuilder builder = new StringBuilder();
                builder.Append(message);
                builder.Append(" = ");
                builder.Append(subMessage);

                WriteLog(logEnum.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log_START(string message
            , LogEnum logEnum = LogEnum.START
            , string function = ""
            , int offset = 0,
          [CallerMemberName] string callerMemberName = "",
           [CallerFilePath] string callerFilePath = "",
           [CallerLineNumber] int callerLineNumber = 0)
        {
            // The message text is written under the label START, using the caller's member name
            // unless function is non-blank.
            Log_START_END("START", function, message, logEnum, offset, callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log_START(Tuple<LogEnum, string> MSG000
            , string function = ""
            , int offset = 0,
          [CallerMemberName] string callerMemberName = "",
           [CallerFilePath] string callerFilePath = "",
           [CallerLineNumber] int callerLineNumber = 0)
        {
            // The tuple's text fills the bracketed name slot and function fills the message slot;
            // the tuple's own level is not used, START is.
            Log_START_END("START", MSG000.Item2, function, LogEnum.START, offset, callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log_END(string message
            , LogEnum logEnum = LogEnum.END
            , string function = ""
            , int offset = 0,
          [CallerMemberName] string callerMemberName = "",
           [CallerFilePath] string callerFilePath = "",
           [CallerLineNumber] int callerLineNumber = 0)
        {
            // Same layout as Log_START with the label END, gated by the END level.
            Log_START_END("END", function, message, logEnum, offset, callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log_END(Tuple<LogEnum, string> MSG000
            , string function = ""
            , int offset = 0,
          [CallerMemberName] string callerMemberName = "",
           [CallerFilePath] string callerFilePath = "",
           [CallerLineNumber] int callerLineNumber = 0)
        {
            // As with the START tuple overload, the tuple text fills the name slot and the level
            // is always END.
            Log_START_END("END", MSG000.Item2, function, LogEnum.END, offset, callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Log_TARGET(string message
            , LogEnum logEnum = LogEnum.TARGET
            , int offset = 0,
          [CallerMemberName] string callerMemberName = "",
           [CallerFilePath] string callerFilePath = "",
           [CallerLineNumber] int callerLineNumber = 0)
        {

            // TARGET shares the TRACE switch, and its text is prefixed with a fixed Japanese label
            // meaning processing target.
            if (CheckConfiguration(logEnum))
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("処理対象 : ");
                builder.Append(message);
                WriteLog(logEnum.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// 例外ログ出力
        /// </summary>
        public static void Log(Exception exception
            , LogEnum logEnum = LogEnum.ERROR
            , int offset = 0,
          [CallerMemberName] string callerMemberName = "",
           [CallerFilePath] string callerFilePath = "",
           [CallerLineNumber] int callerLineNumber = 0)
        {
            if (CheckConfiguration(logEnum))
            {
                // Exception.ToString normally spans many lines (message plus stack trace), and
                // WriteLog turns each non-blank line into its own record with the same prefix.
                WriteLog(logEnum.String(), exception.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログレベルにより出力有り・無し判定を行う
        /// </summary>
        /// <returns>出力する時：true、出力しない時：false</returns>
        static bool CheckConfiguration(LogEnum logEnum)
        {
            // Stays false for any value not matched below, such as an int cast to LogEnum that has
            // no named member.
            bool isWrite = false;

            switch (logEnum)
            {
                case LogEnum.INFO:
                    isWrite = INFO;
                    break;

                // START, END and TARGET have no switches of their own, so turning off TRACE also
                // hides all start, end and target lines.
                case LogEnum.TRACE:
                case LogEnum.START:
                case LogEnum.END:
                case LogEnum.TARGET:
                    isWrite = TRACE;
                    break;

                case LogEnum.COVER:
                    isWrite = COVER;
                    break;

                case LogEnum.WARN:
                    isWrite = WARN;
                    break;

                case LogEnum.ERROR:
                    isWrite = ERROR;
                    break;
            }

            return isWrite;
        }

        /// <summary>
        /// ログ開始・終了出力
        /// </summary>
        private static void Log_START_END(string tag
            , string function
            , string message
            , LogEnum logEnum
            , int offset
            , string callerMemberName
            , string callerFilePath
            , int callerLineNumber)
        {
            if (CheckConfiguration(logEnum))
            {
                StringBuilder builder = new StringBuilder();
                // Produces, for example, "===== [ Print ] ===== : START : begin" when function is
                // "Print", tag is "START" and message is "begin".
                builder.Append("===== [ ");
                // A null, empty or all-whitespace function name falls back to the caller's member
                // name, which CallerMemberName supplies.
                if (string.IsNullOrWhiteSpace(function))
                {
                    function = callerMemberName;
                }
                builder.Append(function);
                builder.Append(" ] ===== : ");
                builder.Append(tag);
                builder.Append(" : ");
                builder.Append(message);
                WriteLog(logEnum.String(), builder.ToString(), callerMemberName, callerFilePath, callerLineNumber, offset);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        private static void WriteLog(string logLevel, string message
            , string callerMemberName
            , string callerFilePath
            , int callerLineNumber
            , int offset = 0)
        {
            // The prefix is built once and copied in front of every line of the message, so each
            // line of a multi-line message carries the full caller context.
            StringBuilder builder = new StringBuilder();

            builder.Append(logLevel);
            builder.Append(SPLIT);

            // GetTimeInfo already ends with a tab, so no separator is added here.
            builder.Append(GetTimeInfo());

            builder.Append(SPLIT);
            builder.Append(callerFilePath);
            builder.Append(SPLIT);
            builder.Append(callerLineNumber);
            builder.Append(SPLIT);
            builder.Append(callerMemberName);
            builder.Append(SPLIT);

            // Zero or negative offsets add no indentation.
            for (int index = 0; index < offset; index++)
            {
                builder.Append(OFFSET);
            }

            // Blank or whitespace-only pieces are dropped, so a message that is empty or only
            // whitespace writes nothing even when its level is on.
            foreach (string val in message.SplitNewLine())
            {
                if (!string.IsNullOrWhiteSpace(val))
                {
                    StringBuilder newBuilder = new StringBuilder();
                    newBuilder.Append(builder.ToString());
                    newBuilder.Append(val);

                    // Each line is flushed as soon as it is written, so the file holds it even if
                    // the process stops without closing the stream.
                    if (FILE_WRITE)
                    {
                        // A null stream skips file output without an error, and the Debug output
                        // below still runs.
                        System.IO.StreamWriter writer = LogFileManager.Instance.WriteStream;
                        if (writer != null)
                        {
                            writer.WriteLine(newBuilder.ToString());
                            writer.Flush();
                        }
                    }

                    // Debug.WriteLine carries the Conditional("DEBUG") attribute, so this output
                    // appears only in builds compiled with DEBUG defined, whatever this switch
                    // says.
                    if (DEBUG_WRITE)
                    {
                        // デバッグ表示
                        Debug.WriteLine(newBuilder.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 時間情報取得
        /// </summary>
        private static string GetTimeInfo()
        {
            StringBuilder builder = new StringBuilder();

            // Local time drives the date and time columns, and its UTC equivalent drives the Unix
            // seconds column, so both describe the same instant.
            DateTime nowTime = DateTime.Now;

            //yyyy/MM/dd
            builder.Append(nowTime.ToString("yyyy/MM/dd"));
            builder.Append(SPLIT);
            //HH:mm:ss
            builder.Append(nowTime.ToString("HH:mm:ss"));
            builder.Append(SPLIT);

            //unix time
            builder.Append((nowTime.ToUniversalTime() - UNIX_EPOCH).TotalSeconds.ToString("F5"));
            // The tab after the last time column separates it from the caller file path that
            // WriteLog appends next.
            builder.Append(SPLIT);

            return builder.ToString();
        }
    }
}
