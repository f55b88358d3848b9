/*
 * Lists the schema names of print features, with JOB_, PAGE_ and DOCUMENT_ prefixes as written.
 * INIT is 0, so a default-initialized field of this type reads INIT and not a real feature.
 * Members take consecutive values in declaration order. Inserting a member in the middle therefore
 * renumbers every later member and breaks any stored numeric value.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    public enum FeatureSN
    {
        INIT,
        PAGE_SCALING,
        SCALE_OFFSET_ALIGNMENT,
        JOB_PASSCODE,
        PAGE_PRINT_POSITON_CUSTOM,
        PAGE_MARGIN_SHIFT_DATA,
        PAGE_SH_ORIENTATION,
        PAGE_WATERMARK,
        PAGE_WATERMARK_TRANSPARENCY,
        PAGE_WATERMARK_ON_FIRST_PAGE_ONLY,
        JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY,
        PRESENTATION_DIRECTION,
        PAGE_MEDIA_SIZE,
        PAGE_INPUT_BIN,
        PAGE_ORIENTATION_ROTATED,
        PAGE_ORIENTATION,
        DOCUMENT_COLLATE,
        PAGE_OUTPUT_COLOR,
        JOB_SC_OUTPUT_COLOR,
        PAGE_RESOLUTION,
        PAGE_MEDIA_SIZE_UNIT,
        JOB_OUTPUT_MEDIA_SIZE,
        JOB_OUTPUT_CUSTOM_MEDIA_SIZE_UNIT,
        PAGE_MEDIA_TYPE,
        JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY,
        JOB_STAPLE_ALL_DOCUMENTS,
        JOB_IHV_STAPLING,
        JOB_BINDING_EDGE,
        JOB_BIND_ALL_DOCUMENTS,
        JOB_PUNCH,
        JOB_OFFSET,
        JOB_NUP_BORDER,
        JOB_NUP_WITH_COVER,
        JOB_NUP_100PERCENT,
        JOB_BOOKLET,
        JOB_PRINT_POSITION,
        /// <summary>
        /// These four unit members pair with PAGE_MARGIN_SHIFT00 to PAGE_MARGIN_SHIFT30 in
        /// ParameterDefSN, though the two enums list them in opposite orders.
        /// </summary>
        PAGE_MARGIN_SHIFT_UNIT00,
        PAGE_MARGIN_SHIFT_UNIT10,
        PAGE_MARGIN_SHIFT_UNIT20,
        PAGE_MARGIN_SHIFT_UNIT30,
        PAGE_PRINT_POSITION_CUSTOM_UNIT,
        DOCUMENT_FILING,
        JOB_DOCUMENT_FILING,
        JOB_IHV_DOCUMENT_FILING_STORED_TO,
        JOB_AUTHENTICATION,
        JOB_USER_NAME,
        JOB_NAME,
        JOB_PRINT_AREA,
        JOB_NAME_SHORT,
        JOB_AUTO_JOB_CONTROL_REVIEW,
        JOB_BOOKLET_SPLIT,
        JOB_FIT_TO_MEDIA_SIZE,
        JOB_BOOKLET_SIZE,
        JOB_STAMP,
        JOB_PRINT_RELEASE,
        JOB_SH_PRESENTATION_DIRECTION,
        JOB_BIND_ALL_DOCUMENTS_BOOKLET,
        JOB_REDUCTION_METHOD,
        /// <summary>
        /// JOB_LOCALE is last, so a feature appended after it leaves every earlier value unchanged.
        /// </summary>
        JOB_LOCALE
    }
}
