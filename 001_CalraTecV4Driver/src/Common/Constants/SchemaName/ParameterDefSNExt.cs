/*
 * Maps each ParameterDefSN value to a schema name string by using the enum's integer value as an
 * index into a fixed array, and maps names back by a linear search over the same array. Slot 0 is
 * the fallback in both directions: out-of-range values yield its entry and unknown names yield
 * value 0, with the failure logged rather than thrown. A second, one-entry table serves
 * function-name lookups the same way.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class ParameterDefSNExt
    {
        /// <summary>
        /// The order must match the enum's numeric values, since GetString indexes by the cast
        /// value and GetEnum returns the position found.
        /// </summary>
        private static string[] ParameterDefSNs = new string[]
        {
            string.Empty,
            "PageScalingScale",
            "PageScalingOffsetHeight",
            "PageScalingOffsetWidth",
            "JobPasscodeString",
            "JobNameString",
            "JobUserNameString",
            "JobUserNumberString",
            "JobLoginName_PasswordString",
            "JobLoginNameString",
            "PageEvenYValue",
            "PageEvenXValue",
            "PageOddYValue",
            "PageOddXValue",
            "PageMarginShift30",
            "PageMarginShift20",
            "PageMarginShift10",
            "PageMarginShift00",
            "PageWatermarkTextText",
            "PageWatermarkOriginWidth",
            "PageWatermarkOriginHeight",
            "PageWatermarkTextAngle",
            "PageWatermarkTextColor",
            "PageWatermarkTextFontSize",
            "PageWatermarkTextFontName",
            "PageDevmodeSnapshot",
            "JobCopiesAllDocuments",
            "PageMediaSizeMediaSizeWidth",
            "PageMediaSizeMediaSizeHeight",
            "PageSHMediaSizeMediaSizeWidth",
            "PageSHMediaSizeMediaSizeHeight",
        };


        public static string GetString(this ParameterDefSN parameterDefSN)
        {
            var schemaName = ParameterDefSNs[0];

            try
            {
                // A value below 0 or at or beyond the array length throws IndexOutOfRangeException
                // here, which is logged and leaves the slot-0 entry as the result.
                schemaName = ParameterDefSNs[(int)parameterDefSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static ParameterDefSN GetEnum(string schemaName)
        {
            var index = 0;

            // Stops at the first equal entry, so on a match index is its position; without a match
            // the loop ends with index equal to the array length.
            foreach (var getSchemaName in ParameterDefSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            // A null schemaName never matches, because string.Equals(null) is false, so it takes
            // this not-found branch.
            if (ParameterDefSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (ParameterDefSN)index;
        }

        /// <summary>
        /// Call it as ParameterDefSNExt.Equals(value, name): written as value.Equals(name), the
        /// instance object.Equals binds instead and is always false. An out-of-range value
        /// compares as the empty name.
        /// </summary>
        public static bool Equals(this ParameterDefSN parameterDefSN, string schemaName)
        {
            var check = false;

            if(GetString(parameterDefSN).Equals(schemaName))
            {
                check = true;
            }

            return check;
        }

        public static string[] GetStringArray()
        {
            // Returns the backing array itself, so a caller's writes to it change later GetString
            // and GetEnum results.
            return ParameterDefSNs;
        }

        private static string[] Functions = new string[]
        {
            string.Empty,
        };

        public static string GetFunctionName(this ParameterDefSN parameterDefSN)
        {
            var schemaName = Functions[0];

            try
            {
                // With a single entry, any value other than 0 throws here and is logged, so the
                // result is the slot-0 entry.
                schemaName = Functions[(int)parameterDefSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }
    }
}
