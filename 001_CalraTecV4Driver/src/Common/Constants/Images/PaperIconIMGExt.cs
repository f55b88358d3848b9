/*
 * Converts preview paper icon enum values into PNG file names by indexing a static BMP name table
 * with the enum's integer value and changing the extension. Index 0 is an empty string, which
 * becomes the result after logging when the value falls outside the table.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.Images
{
    /// <summary>
    /// プレビュー列挙型
    /// </summary>
    internal static class PaperIconIMGExt
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private static string[] FileNames =
            { "",
             "icon_base.bmp",
             "icon_bindedge_center.bmp",
             "icon_bindedge_left.bmp",
             "icon_bindedge_right.bmp",
             "icon_bindedge_top.bmp",
             "icon_carboncopy.bmp",
             "icon_collatecollate.bmp",
             "icon_covers_inserts.bmp",
             "icon_print_color_black.bmp",
             "icon_print_color_black.bmp",
             "icon_print_color_blue.bmp",
             "icon_print_color_blue.bmp",
             "icon_print_color_cyan.bmp",
             "icon_print_color_cyan.bmp",
             "icon_print_color_cyan.bmp",
             "icon_print_color_green.bmp",
             "icon_print_color_green.bmp",
             "icon_print_color_magenta.bmp",
             "icon_print_color_magenta.bmp",
             "icon_print_color_magenta.bmp",
             "icon_print_color_red.bmp",
             "icon_print_color_red.bmp",
             "icon_print_color_yellow.bmp",
             "icon_print_color_yellow.bmp",
             "icon_print_color_yellow.bmp",
             "icon_tabpaper.bmp",
             "icon_transparency.bmp",
             "icon_wvn_bso_pattern1.bmp",
             "icon_wvn_bso_pattern2.bmp",
             "icon_wvn_bso_pattern3.bmp",
             "icon_wvn_bso_pattern4.bmp",
             "icon_wvn_bso_pattern5.bmp",
             "icon_wvn_cso_pattern1.bmp",
             "icon_wvn_cso_pattern2.bmp",
             "icon_wvn_cso_pattern3.bmp",
             "icon_wvn_cso_pattern4.bmp",
             "icon_wvn_cso_pattern5.bmp"
    };

        public static string GetFileName(this PaperIconIMG paperIconIMG)
        {
            var retStr = FileNames[0];

            try
            {
                // Several adjacent indices hold the same name, so different enum values can yield
                // the same image. For example, 9 and 10 both read "icon_print_color_black.bmp",
                // and 13 to 15 all read the cyan file. An index outside the table throws and
                // leaves retStr empty.
                retStr = FileNames[(int)paperIconIMG];
                //拡張子をpngに変更
                retStr = retStr.Replace(".bmp", ".png");
                // Only the extension changes: index 9 returns "icon_print_color_black.png".
                retStr = retStr.Replace(".BMP", ".png");
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }
    }
}
