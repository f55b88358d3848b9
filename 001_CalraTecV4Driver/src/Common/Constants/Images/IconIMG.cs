/*
 * Names icon images for print settings and tab headers, with INIT as the zero value. No member has
 * an explicit number, so each value follows its position. Inserting, removing or reordering a
 * member changes the number of every later member. That matters wherever an IconIMG is stored,
 * compared or indexed as an integer.
 */
namespace CalraTec.V4Driver.Common.Constants.Images
{
    /// <summary>
    /// アイコン画像
    /// </summary>
    internal enum IconIMG
    {
        /// <summary>
        /// Zero value, so a default or unassigned IconIMG holds INIT rather than any real image.
        /// </summary>
        INIT,
        BLANK,
        /// <summary>
        /// Setting icons are grouped by setting name, each group listing one icon per choice, for
        /// example the three two-sided printing choices here.
        /// </summary>
        ICON_2_SIDEDPRINTING_LONGEDGE,
        ICON_2_SIDEDPRINTING_NONE,
        ICON_2_SIDEDPRINTING_SHORTEDGE,
        ICON_AUTHENTICATION_LOGINNAME,
        ICON_AUTHENTICATION_LOGINNAME_PASSWORD,
        ICON_AUTHENTICATION_USERNUMBER,
        ICON_BOOKLET_FULLIMAGE,
        ICON_BOOKLET_NONE,
        ICON_BOOKLET_TILED,
        ICON_COLLATE_COLLATE,
        ICON_COLLATE_UNCOLLATE,
        ICON_COLORMODE_AUTOMATIC,
        ICON_COLORMODE_BLACKANDWHITE,
        ICON_COLORMODE_COLOR,
        ICON_N_UPPRINTING_16IN1,
        ICON_N_UPPRINTING_2IN1,
        ICON_N_UPPRINTING_4IN1,
        ICON_N_UPPRINTING_6IN1,
        ICON_N_UPPRINTING_8IN1,
        ICON_N_UPPRINTING_9IN1,
        ICON_N_UPPRINTING_NONE,
        ICON_OFFSET_NONE,
        ICON_OFFSET_OFFSETPERSET,
        ICON_ORDER_DOWNANDLEFT,
        ICON_ORDER_DOWNANDRIGHT,
        ICON_ORDER_LEFTANDDOWN,
        ICON_ORDER_LEFTTORIGHT,
        ICON_ORDER_RIGHTANDDOWN,
        ICON_ORDER_RIGHTTOLEFT,
        ICON_ORDER_TOPTOBOTTOM,
        ICON_ORIENTATION_LANDSCAPE_ROTATED,
        ICON_ORIENTATION_LANDSCAPE,
        ICON_ORIENTATION_PORTRAIT_ROTATED,
        ICON_ORIENTATION_PORTRAIT,
        ICON_PRINTINGPATTERN_TRANSPARENCY1,
        ICON_PRINTINGPATTERN_TRANSPARENCY2,
        ICON_PUNCH_2HOLES,
        ICON_PUNCH_3HOLES,
        ICON_PUNCH_4HOLES_WIDE,
        ICON_PUNCH_4HOLES,
        ICON_PUNCH_NONE,
        ICON_REFERENCEPOINT_CENTER,
        ICON_REFERENCEPOINT_UPPERLEFT,
        ICON_RETENTION_HOLDAFTERPRINT,
        ICON_RETENTION_HOLDONLY,
        ICON_RETENTION_PRINTSHART,
        ICON_RETENTION_SAMPLEPRINT,
        ICON_STAMP_NONE,
        ICON_STAMP_WATERMARK,
        ICON_STAPLE_1STAPLE,
        ICON_STAPLE_2STAPLES,
        ICON_STAPLE_NONE,
        ICON_STAPLE_POSITION_LEFT,
        ICON_STAPLE_POSITION_RIGHT,
        ICON_STAPLE_POSITION_TOP,
        ICON_STAPLE_SADDLE,
        ICON_TARGET_CUSTOM,
        ICON_TARGET_MARGINSHIFT,
        /// <summary>
        /// Tab icons begin here; they use the IDB_TABI_ prefix rather than ICON_, so code selecting
        /// by prefix can tell them apart from setting icons.
        /// </summary>
        IDB_TABI_COLORPROFILE,
        IDB_TABI_DETAILED,
        IDB_TABI_FINISHING,
        IDB_TABI_IMAGE,
        IDB_TABI_INSERTS,
        IDB_TABI_JOB,
        IDB_TABI_LAYOUT,
        IDB_TABI_MAIN,
        IDB_TABI_PAPER,
        IDB_TABI_STAMP,
    }
}
