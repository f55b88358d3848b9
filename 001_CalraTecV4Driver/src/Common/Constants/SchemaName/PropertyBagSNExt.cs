/*
 * Converts property-bag enum values to schema-name strings and back, and builds indexed key names
 * for entries stored once per item. CreateSchemaName starts from the same table as GetString, then
 * inserts or appends an index for the favorites and watermark values. Every lookup uses the enum's
 * integer value as the array index, so the table order must match the enum. Failures are logged
 * and yield the empty string or enum value 0.
 */
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using System.Printing;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PropertyBagSNExt
    {
        private static string[] PropertyBagSNs = new string[]
        {
            string.Empty,
            "DriverName",
            "DriverType",
            "Key",
            "FavoritesStringMaxValue",
            "FavoritesCount",
            "FAVORITES{0}_KEY",
            "FAVORITES{0}_VALUE",
            "WatermarkFavoritesStringMaxValue",
            "WatermarkCount",
            "WatermarkData",
            "WatermarkDataTitle",
            "PageWatermarkOriginWidthRange",
            "PageWatermarkOriginHeightRange",
            "PageWatermarkTextAngleRange",
            "PaperSizeDisplayOrder",
        };

        public static string GetString(this PropertyBagSN propertyBagSN)
        {
            var schemaName = PropertyBagSNs[0];

            try
            {
                schemaName = PropertyBagSNs[(int)propertyBagSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PropertyBagSN GetEnum(string schemaName)
        {
            // Matching is exact, so for a template such as "FAVORITES{0}_KEY" only the unfilled
            // template text matches, not a generated name.
            var index = 0;

            foreach (var getSchemaName in PropertyBagSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (PropertyBagSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PropertyBagSN)index;
        }

        public static string CreateSchemaName(this PropertyBagSN propertyBagSN, int index)
        {
            // Stays empty if the table lookup throws, so an out-of-range value returns the empty
            // string.
            string schemaName = string.Empty;

            try
            {
                schemaName = PropertyBagSNs[(int)propertyBagSN];

                switch (propertyBagSN)
                {
                    case PropertyBagSN.FAVORITES_KEY:
                    case PropertyBagSN.FAVORITES_VALUE:
                        // The favorites templates carry a {0} placeholder. The index text is
                        // handed to the Format extension, which writes its result back into
                        // schemaName.
                        schemaName.Format(out schemaName, index.ToString());
                        break;
                    case PropertyBagSN.WATERMARK_DATA:
                    case PropertyBagSN.WATERMARK_DATA_TITLE:
                        // The watermark names have no placeholder, so the index is appended:
                        // "WatermarkData" with index 3 gives "WatermarkData3". Other values keep
                        // the plain table name.
                        schemaName += index;
                        break;
                }
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }
    }
}
