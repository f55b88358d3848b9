using System;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// ログ出力レベルEnum
    /// </summary>
    internal enum LogEnum : int
    {
        /// <summary>
        /// エラーレベル
        /// </summary>
        ERROR = 0,

        /// <summary>
        /// 警告レベル
        /// </summary>
        WARN = 1,

        /// <summary>
        /// 詳細レベル
        /// </summary>
        TRACE = 2,

        /// <summary>
        /// 通知レベル
        /// </summary>
        INFO = 3,

        /// <summary>
        /// カバレッジレベル
        /// </summary>
        COVER = 4,

        /// <summary>
        /// 処理開始レベル
        /// </summary>
        START = 5,

        /// <summary>
        /// 処理終了レベル
        /// </summary>
        END = 6,

        /// <summary>
        /// 処理対象レベル
        /// </summary>
        TARGET = 7
    }

    /// <summary>
    /// ログレベルの拡張クラス
    /// </summary>
    internal static class LogEnumExt
    {
        /// <summary>
        /// Entries must stay in the same order as the LogEnum values. String indexes this array
        /// directly by the numeric value.
        /// </summary>
        private static readonly string[] LEVEL_STRING =
        {
            "Error",
            "Warn",
            "Trace",
            "Info",
            "Cover",
            "Start",
            "End",
            "Target"
        };

        /// <summary>
        /// ログレベルから文字列を取得する
        /// </summary>
        public static string String(this LogEnum logEnum)
        {
            // A value outside 0 to 7 throws IndexOutOfRangeException. IsDefined can be used to
            // check an int before casting it.
            return LEVEL_STRING[(int)logEnum];
        }

        /// <summary>
        /// ログレベルに数値が定義されているか確認する
        /// </summary>
        public static bool IsDefined(int num)
        {
            // This checks against the declared enum members, not against the length of
            // LEVEL_STRING.
            return Enum.IsDefined(typeof(LogEnum), num);
        }
    }
}
