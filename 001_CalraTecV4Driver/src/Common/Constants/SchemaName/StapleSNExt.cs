/*
 * Converts staple settings between enum values and schema names in two forms: a staple kind alone
 * (StapleSNExt) and a combined staple-and-position value (JobStapleSNExt). Each class keeps a
 * string table indexed by its enum's integer value, with an empty string at index 0 for unmatched
 * input. JobStapleSNExt also holds two dictionaries: Staples reduces a combined value to its
 * staple kind, and JobStaples builds a combined value from a staple kind and a binding position.
 * GetStapleSchemaName and GetJobStapleSchemaName chain parsing, dictionary lookup and formatting
 * back into a schema name.
 */
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Collections.Generic;
using System.Text;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// ステープル列挙型
    /// </summary>
    internal static class StapleSNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] StapleSNs =
            { "",
             "None",
             "OneStaple",
             "TwoStaples",
             "SaddleStitch"};

        /// <summary>
        /// ステープルをスキーマ名にして返す
        /// </summary>
        /// <param name="stapleSN">ステープル列挙型</param>
        /// <returns>ステープルスキーマ名</returns>
        public static string GetString(this StapleSN stapleSN)
        {
            var retStr = StapleSNs[0];

            try
            {
                // The table lines up with StapleSN as declared: INIT at 0 is empty, NONE at 1 is
                // "None", and SADDLE_STITCH at 4 is "SaddleStitch".
                retStr = StapleSNs[(int)stapleSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名からステープルIDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ステープル列挙型</returns>
        public static StapleSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Exact, case-sensitive scan: "TwoStaples" returns TWO_STAPLES. An empty string
            // returns INIT without logging, and anything unmatched falls to INIT through the check
            // below.
            foreach (string nextID in StapleSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (StapleSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (StapleSN)iLossIDs;
        }
    }

    /// <summary>
    /// ステープル＆ステープル位置列挙型
    /// </summary>
    internal static class JobStapleSNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] JobStapleSNs =
            { "",
             "None",
             "StapleTopLeft",
             "StapleTopRight",
             "StapleDualLeft",
             "StapleDualRight",
             "StapleDualTop",
             "SaddleStitch"};

        /// <summary>
        /// (0,3辺で指定する属性)ステープル&ステープル位置をスキーマ名にして返す
        /// </summary>
        /// <param name="jobStapleSN">ステープル＆ステープル位置</param>
        /// <returns>ステープル＆ステープル位置スキーマ名</returns>
        public static string GetString(this JobStapleSN jobStapleSN)
        {
            var retStr = JobStapleSNs[0];

            try
            {
                // Index 0 and any out-of-range value give the empty string. The other seven
                // entries are the combined staple-and-position schema names.
                retStr = JobStapleSNs[(int)jobStapleSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// (0,3辺で指定する属性)スキーマ名からステープル&ステープル位置を返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>ステープル＆ステープル位置列挙型</returns>
        public static JobStapleSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Same linear search over the combined names. "StapleDualTop" stops at 6, and an
            // unmatched name is logged and becomes 0.
            foreach (string nextID in JobStapleSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (JobStapleSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (JobStapleSN)iLossIDs;
        }

        /// <summary>
        /// ステープルテーブル
        /// </summary>
        private static Dictionary<JobStapleSN, StapleSN> Staples =
            new Dictionary<JobStapleSN, StapleSN>()
        {
            { JobStapleSN.NONE                      , StapleSN.NONE },
            { JobStapleSN.STAPLE_TOP_LEFT           , StapleSN.ONE_STAPLE },
            { JobStapleSN.STAPLE_TOP_RIGHT          , StapleSN.ONE_STAPLE },
            { JobStapleSN.STAPLE_DUAL_LEFT          , StapleSN.TWO_STAPLES },
            { JobStapleSN.STAPLE_DUAL_RIGHT         , StapleSN.TWO_STAPLES },
            { JobStapleSN.STAPLE_DUAL_TOP           , StapleSN.TWO_STAPLES },
            { JobStapleSN.SADDLE_STITCH             , StapleSN.SADDLE_STITCH }
        };

        /// <summary>
        /// (0,4辺で指定する属性)ステープル&ステープル位置スキーマ名からステープルに変換して返す
        /// </summary>
        /// <param name="jobStapleSchemaName">ステープル＆ステープル位置スキーマ名</param>
        /// <returns>ステープルスキーマ名</returns>
        public static string GetStapleSchemaName(string jobStapleSchemaName)
        {
            // The name is parsed first, so an unknown name reaches the lookup as the value 0.
            JobStapleSN jobStapleSN = GetEnum(jobStapleSchemaName);
            StapleSN stapleSN = StapleSN.NONE;
            
            try
            {
                // TryGetValue writes stapleSN even on a miss, setting it to default(StapleSN),
                // which is INIT. A value absent from Staples is therefore returned as the empty
                // string, not the preset NONE. On a hit the position is dropped: STAPLE_TOP_LEFT
                // and STAPLE_TOP_RIGHT both give ONE_STAPLE, and STAPLE_DUAL_TOP gives
                // TWO_STAPLES.
                Staples.TryGetValue(jobStapleSN, out stapleSN);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
            
            // Formats the staple kind; for example, TWO_STAPLES becomes "TwoStaples".
            return StapleSNExt.GetString(stapleSN);
        }

        /// <summary>
        /// ジョブテーブル
        /// </summary>
        private static Dictionary<Tuple<StapleSN, PositionSN>, JobStapleSN> JobStaples =
            new Dictionary<Tuple<StapleSN, PositionSN>, JobStapleSN>()
        {
            { Tuple.Create(StapleSN.NONE          , PositionSN.BIND_LEFT)   , JobStapleSN.NONE },
            { Tuple.Create(StapleSN.NONE          , PositionSN.BIND_RIGHT)  , JobStapleSN.NONE },
            { Tuple.Create(StapleSN.NONE          , PositionSN.BIND_TOP)    , JobStapleSN.NONE },
            { Tuple.Create(StapleSN.ONE_STAPLE    , PositionSN.BIND_LEFT)   , JobStapleSN.STAPLE_TOP_LEFT },
            { Tuple.Create(StapleSN.ONE_STAPLE    , PositionSN.BIND_RIGHT)  , JobStapleSN.STAPLE_TOP_RIGHT },
            { Tuple.Create(StapleSN.ONE_STAPLE    , PositionSN.BIND_TOP)    , JobStapleSN.STAPLE_TOP_LEFT },
            { Tuple.Create(StapleSN.TWO_STAPLES   , PositionSN.BIND_LEFT)   , JobStapleSN.STAPLE_DUAL_LEFT },
            { Tuple.Create(StapleSN.TWO_STAPLES   , PositionSN.BIND_RIGHT)  , JobStapleSN.STAPLE_DUAL_RIGHT },
            { Tuple.Create(StapleSN.TWO_STAPLES   , PositionSN.BIND_TOP)    , JobStapleSN.STAPLE_DUAL_TOP },
            { Tuple.Create(StapleSN.SADDLE_STITCH , PositionSN.BIND_LEFT)   , JobStapleSN.SADDLE_STITCH },
            { Tuple.Create(StapleSN.SADDLE_STITCH , PositionSN.BIND_RIGHT)  , JobStapleSN.SADDLE_STITCH },
            { Tuple.Create(StapleSN.SADDLE_STITCH , PositionSN.BIND_TOP)    , JobStapleSN.SADDLE_STITCH }
        };

        /// <summary>
        /// ステープル&ステープル位置に変換して返す
        /// </summary>
        /// <param name="stapleSchemaName">ステープルスキーマ名</param>
        /// <param name="staplePositionSchemaName">ステープル位置スキーマ名</param>
        /// <returns>ステープル＆ステープル位置</returns>
        public static string GetJobStapleSchemaName(string stapleSchemaName, string staplePositionSchemaName)
        {
            // Both names are parsed independently. An unmatched staple name becomes INIT, which no
            // JobStaples key uses.
            StapleSN enStaple = StapleSNExt.GetEnum(stapleSchemaName);
            PositionSN enStaplePosition = PositionSNExt.GetEnum(staplePositionSchemaName);

            // Tuple compares its items by value, so this new instance finds the matching entry in
            // JobStaples. For example, ONE_STAPLE with BIND_TOP yields STAPLE_TOP_LEFT, the same
            // as BIND_LEFT. SADDLE_STITCH gives SADDLE_STITCH for all three positions.
            Tuple<StapleSN, PositionSN> stapleSN =
                new Tuple<StapleSN, PositionSN>(enStaple, enStaplePosition);

            JobStapleSN retJobStapleSN = JobStapleSN.NONE;

            try
            {
                // A missing pair, such as one containing INIT or a position not in the table,
                // makes TryGetValue write default(JobStapleSN), the value 0, replacing the preset
                // NONE. GetString then returns index 0, the empty string.
                JobStaples.TryGetValue(stapleSN, out retJobStapleSN);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return GetString(retJobStapleSN);
        }
    }
}
