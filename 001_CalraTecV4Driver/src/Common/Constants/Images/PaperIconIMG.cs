namespace CalraTec.V4Driver.Common.Constants.Images
{
    /// <summary>
    /// 用紙アイコン画像
    /// </summary>
    internal enum PaperIconIMG
    {
        /// <summary>
        /// INIT is 0, the fallback: PaperIconIMGExt.FileNames[0] is the empty file name.
        /// </summary>
        INIT,
        /// <summary>
        /// Members run in the order of PaperIconIMGExt.FileNames, whose index is the member's value.
        /// Each name is the file name without extension, upper-cased; a file name that occurs again
        /// gets _2, _3 ... in table order.
        /// </summary>
        ICON_BASE,
        ICON_BINDEDGE_CENTER,
        ICON_BINDEDGE_LEFT,
        ICON_BINDEDGE_RIGHT,
        ICON_BINDEDGE_TOP,
        ICON_CARBONCOPY,
        ICON_COLLATECOLLATE,
        ICON_COVERS_INSERTS,
        ICON_PRINT_COLOR_BLACK,
        ICON_PRINT_COLOR_BLACK_2,
        ICON_PRINT_COLOR_BLUE,
        ICON_PRINT_COLOR_BLUE_2,
        ICON_PRINT_COLOR_CYAN,
        ICON_PRINT_COLOR_CYAN_2,
        ICON_PRINT_COLOR_CYAN_3,
        ICON_PRINT_COLOR_GREEN,
        ICON_PRINT_COLOR_GREEN_2,
        ICON_PRINT_COLOR_MAGENTA,
        ICON_PRINT_COLOR_MAGENTA_2,
        ICON_PRINT_COLOR_MAGENTA_3,
        ICON_PRINT_COLOR_RED,
        ICON_PRINT_COLOR_RED_2,
        ICON_PRINT_COLOR_YELLOW,
        ICON_PRINT_COLOR_YELLOW_2,
        ICON_PRINT_COLOR_YELLOW_3,
        ICON_TABPAPER,
        ICON_TRANSPARENCY,
        ICON_WVN_BSO_PATTERN1,
        ICON_WVN_BSO_PATTERN2,
        ICON_WVN_BSO_PATTERN3,
        ICON_WVN_BSO_PATTERN4,
        ICON_WVN_BSO_PATTERN5,
        ICON_WVN_CSO_PATTERN1,
        ICON_WVN_CSO_PATTERN2,
        ICON_WVN_CSO_PATTERN3,
        ICON_WVN_CSO_PATTERN4,
        ICON_WVN_CSO_PATTERN5,
    }
}
