/*
 * Maps icon enum values to image file names through a static table indexed by the enum's integer
 * value, with index 0 holding an empty string as the fallback. GetFileName reads the table entry
 * and swaps a .bmp or .BMP suffix for .png, so callers receive PNG names even though the table
 * lists BMP names. Values outside the table are caught and logged, and the empty string is
 * returned instead.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.Images
{
    /// <summary>
    /// アイコン画像列挙型
    /// </summary>
    internal static class IconIMGExt
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private static string[] FileNames =
            { "",
              "blank.bmp",
              "icon_2-sidedprinting-longedge.bmp",
              "icon_2-sidedprinting-none.bmp",
              "icon_2-sidedprinting-shortedge.bmp",
              "icon_authentication-loginname.bmp",
              "icon_authentication-loginname_password.bmp",
              "icon_authentication-usernumber.bmp",
              "icon_booklet-fullimage.bmp",
              "icon_booklet-none.bmp",
              "icon_booklet-tiled.bmp",
              "icon_collatecollate.bmp",
              "icon_collate-uncollate.bmp",
              "icon_colormode-automatic.bmp",
              "icon_colormode-blackandwhite.bmp",
              "icon_colormode-color.bmp",
              "icon_n-upprinting-16in1.bmp",
              "icon_n-upprinting-2in1.bmp",
              "icon_n-upprinting-4in1.bmp",
              "icon_n-upprinting-6in1.bmp",
              "icon_n-upprinting-8in1.bmp",
              "icon_n-upprinting-9in1.bmp",
              "icon_n-upprinting-none.bmp",
              "icon_offset-none.bmp",
              "icon_offset-offsetperset.bmp",
              "icon_order-downandleft.bmp",
              "icon_order-downandright.bmp",
              "icon_order-leftanddown.bmp",
              "icon_order-lefttoright.bmp",
              "icon_order-rightanddown.bmp",
              "icon_order-righttoleft.bmp",
              "icon_order-toptobottom.bmp",
              "icon_orientation-landscape(rotated).bmp",
              "icon_orientation-landscape.bmp",
              "icon_orientation-portrait(rotated).bmp",
              "icon_orientation-portrait.bmp",
              "icon_printingpattern-transparency1.bmp",
              "icon_printingpattern-transparency2.bmp",
              "icon_punch-2holes.bmp",
              "icon_punch-3holes.bmp",
              "icon_punch-4holes(wide).bmp",
              "icon_punch-4holes.bmp",
              "icon_punch-none.bmp",
              "icon_referencepoint-center.bmp",
              "icon_referencepoint-upperleft.bmp",
              "icon_retention-holdafterprint.bmp",
              "icon_retention-holdonly.bmp",
              "icon_retention-printshare.bmp",
              "icon_retention-sampleprint.bmp",
              "icon_stamp-none.bmp",
              "icon_stamp-watermark.bmp",
              "icon_staple-1staple.bmp",
              "icon_staple-2staples.bmp",
              "icon_staple-none.bmp",
              "icon_staple-position-left.bmp",
              "icon_staple-position-right.bmp",
              "icon_staple-position-top.bmp",
              "icon_staple-saddle.bmp",
              "icon_target-custom.bmp",
              "icon_target-marginshift.bmp",
              "icon_colorprofile.bmp",
              "icon_detailed.bmp",
              "icon_finishing.bmp",
              "icon_image.bmp",
              "icon_inserts.bmp",
              "icon_job.bmp",
              "icon_layout.bmp",
              "icon_main.bmp",
              "icon_paper.bmp",
              "icon_stamp.bmp"
    };

        public static string GetFileName(this IconIMG iconIMG)
        {
            // Preset to the empty entry so the method still returns a string when the index below
            // throws.
            var retStr = FileNames[0];

            try
            {
                // The cast makes the enum's integer value the array index. Any value below 0 or
                // past the end of the table throws IndexOutOfRangeException, which the catch below
                // handles, leaving retStr empty. For example, a value of 2 reads
                // "icon_2-sidedprinting-longedge.bmp".
                retStr = FileNames[(int)iconIMG];

                //拡張子をpngに変更
                retStr = retStr.Replace(".bmp", ".png");
                // Both spellings are replaced so that an upper-case extension also becomes .png.
                // With the example above the result is "icon_2-sidedprinting-longedge.png". Index
                // 0 has no extension and comes back unchanged as the empty string.
                retStr = retStr.Replace(".BMP", ".png");
            }
            catch (Exception ex)
            {
                // The exception is only logged, not rethrown, so the caller gets the empty name.
                LogManager.Log(ex);
            }

            return retStr;
        }
    }
}
