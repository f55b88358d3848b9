/*
 * Maps a print-settings tab, or a feature paired with one of its option strings, to an icon and
 * loads that icon as a WPF ImageSource. Two static tables hold these mappings and are only read
 * here: one is keyed by TabEnum, and the other by a (FeatureSN, option string) tuple whose strings
 * come from each option enum's GetString helper. Both GetImageSource overloads take the same path.
 * They look up the IconIMG value, turn it into a file name with IconIMGExt.GetFileName, and join
 * that name to the icon directory with CreatePath. CreateImageSource then loads the path and fills
 * the caller's ref argument. Each overload reports success as a bool and logs exceptions through
 * LogManager instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.Images;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers.Base;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// アイコン画像を取り扱うManager
    /// </summary>
    internal class ImageManagerIcon : ImageManagerBase<ImageManagerIcon>
    {
        #region Consts
        /// <summary>
        /// タブに対応する画像
        /// </summary>
        private static Dictionary<TabEnum, IconIMG> ICON_IMGS_TAB = new Dictionary<TabEnum, IconIMG>()
        {
            { TabEnum.MAIN, IconIMG.IDB_TABI_MAIN },
            { TabEnum.PAPER_SOURCE, IconIMG.IDB_TABI_PAPER },
            { TabEnum.FINISHING, IconIMG.IDB_TABI_FINISHING },
            { TabEnum.LAYOUT, IconIMG.IDB_TABI_LAYOUT },
            { TabEnum.JOB_HANDLING, IconIMG.IDB_TABI_JOB },
            { TabEnum.INSERTS, IconIMG.IDB_TABI_INSERTS },
            { TabEnum.STAMP, IconIMG.IDB_TABI_STAMP },
            { TabEnum.IMAGE_QUALITY, IconIMG.IDB_TABI_IMAGE },
            { TabEnum.DETAILED_SETTINGS, IconIMG.IDB_TABI_DETAILED },
        };

        /// <summary>
        /// Featureの名前とそのスキーマの名前に対応する画像
        /// </summary>
        private static Dictionary<Tuple<FeatureSN, string>, IconIMG> ICON_IMGS_COMBOBOX = new Dictionary<Tuple<FeatureSN, string>, IconIMG>()
        {
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_AUTHENTICATION, AuthenticationSNExt.GetString(AuthenticationSN.LOGIN_NAME)), IconIMG.ICON_AUTHENTICATION_LOGINNAME },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_AUTHENTICATION, AuthenticationSNExt.GetString(AuthenticationSN.LOGIN_NAME_PASSWORD)), IconIMG.ICON_AUTHENTICATION_LOGINNAME_PASSWORD },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_AUTHENTICATION, AuthenticationSNExt.GetString(AuthenticationSN.USER_NUMBER)), IconIMG.ICON_AUTHENTICATION_USERNUMBER },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BOOKLET, BookletSNExt.GetString(BookletSN.NONE)), IconIMG.ICON_BOOKLET_NONE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BOOKLET, BookletSNExt.GetString(BookletSN.BOOKLET_STANDARD)), IconIMG.ICON_BOOKLET_TILED },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BOOKLET, BookletSNExt.GetString(BookletSN.FULL_IMAGE)), IconIMG.ICON_BOOKLET_FULLIMAGE },
            { new Tuple<FeatureSN, string>(FeatureSN.DOCUMENT_COLLATE, DocumentCollateSNExt.GetString(DocumentCollateSN.COLLATE)), IconIMG.ICON_COLLATE_COLLATE },
            { new Tuple<FeatureSN, string>(FeatureSN.DOCUMENT_COLLATE, DocumentCollateSNExt.GetString(DocumentCollateSN.UNCOLLATE)), IconIMG.ICON_COLLATE_UNCOLLATE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SC_OUTPUT_COLOR, JobSCOutputColorSNExt.GetString(JobSCOutputColorSN.AUTO)), IconIMG.ICON_COLORMODE_AUTOMATIC },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SC_OUTPUT_COLOR, JobSCOutputColorSNExt.GetString(JobSCOutputColorSN.COLOR)), IconIMG.ICON_COLORMODE_COLOR },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SC_OUTPUT_COLOR, JobSCOutputColorSNExt.GetString(JobSCOutputColorSN.MONOCHROME)), IconIMG.ICON_COLORMODE_BLACKANDWHITE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DOCUMENT_FILING, DocumentFilingSNExt.GetString(DocumentFilingSN.HOLD_ONLY)), IconIMG.ICON_RETENTION_HOLDONLY },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DOCUMENT_FILING, DocumentFilingSNExt.GetString(DocumentFilingSN.PRINT_AFTER_HOLD)), IconIMG.ICON_RETENTION_HOLDAFTERPRINT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DOCUMENT_FILING, DocumentFilingSNExt.GetString(DocumentFilingSN.SAMPLE_PRINT)), IconIMG.ICON_RETENTION_SAMPLEPRINT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY, JobDuplexAllDocumentsContiguouslySNExt.GetString(JobDuplexAllDocumentsContiguouslySN.ONESIDED)), IconIMG.ICON_2_SIDEDPRINTING_NONE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY, JobDuplexAllDocumentsContiguouslySNExt.GetString(JobDuplexAllDocumentsContiguouslySN.TWOSIDEDLONGEDGE)), IconIMG.ICON_2_SIDEDPRINTING_LONGEDGE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY, JobDuplexAllDocumentsContiguouslySNExt.GetString(JobDuplexAllDocumentsContiguouslySN.TWOSIDEDSHORTEDGE)), IconIMG.ICON_2_SIDEDPRINTING_SHORTEDGE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.LEFT_RIGHT)), IconIMG.ICON_ORDER_LEFTTORIGHT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.RIGHT_LEFT)), IconIMG.ICON_ORDER_RIGHTTOLEFT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.TOP_BOTTOM)), IconIMG.ICON_ORDER_TOPTOBOTTOM },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.RIGHT_BOTTOM)), IconIMG.ICON_ORDER_RIGHTANDDOWN },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.BOTTOM_RIGHT)), IconIMG.ICON_ORDER_DOWNANDRIGHT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.LEFT_BOTTOM)), IconIMG.ICON_ORDER_LEFTANDDOWN },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.BOTTOM_LEFT)), IconIMG.ICON_ORDER_DOWNANDLEFT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NONE)), IconIMG.ICON_N_UPPRINTING_NONE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_2)), IconIMG.ICON_N_UPPRINTING_2IN1 },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_4)), IconIMG.ICON_N_UPPRINTING_4IN1 },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_6)), IconIMG.ICON_N_UPPRINTING_6IN1 },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_8)), IconIMG.ICON_N_UPPRINTING_8IN1 },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_9)), IconIMG.ICON_N_UPPRINTING_9IN1 },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_16)), IconIMG.ICON_N_UPPRINTING_16IN1 },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_OFFSET, JobOffsetSNExt.GetString(JobOffsetSN.OFFSET_OFF)), IconIMG.ICON_OFFSET_NONE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_OFFSET, JobOffsetSNExt.GetString(JobOffsetSN.OFFSET_ON)), IconIMG.ICON_OFFSET_OFFSETPERSET },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.NONE)), IconIMG.ICON_PUNCH_NONE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.TWO_HOLES)), IconIMG.ICON_PUNCH_2HOLES },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.THREE_HOLES)), IconIMG.ICON_PUNCH_3HOLES },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.FOUR_HOLES)), IconIMG.ICON_PUNCH_4HOLES },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.FOUR_HOLES_WIDE)), IconIMG.ICON_PUNCH_4HOLES_WIDE },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.PORTRAIT)), IconIMG.ICON_ORIENTATION_PORTRAIT },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.LANDSCAPE)), IconIMG.ICON_ORIENTATION_LANDSCAPE },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.REVERSE_PORTRAIT)), IconIMG.ICON_ORIENTATION_PORTRAIT_ROTATED },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.REVERSE_LANDSCAPE)), IconIMG.ICON_ORIENTATION_LANDSCAPE_ROTATED },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BIND_ALL_DOCUMENTS, PositionSNExt.GetString(PositionSN.BIND_LEFT)), IconIMG.ICON_STAPLE_POSITION_LEFT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BIND_ALL_DOCUMENTS, PositionSNExt.GetString(PositionSN.BIND_RIGHT)), IconIMG.ICON_STAPLE_POSITION_RIGHT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BIND_ALL_DOCUMENTS, PositionSNExt.GetString(PositionSN.BIND_TOP)), IconIMG.ICON_STAPLE_POSITION_TOP },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PRINT_POSITION, PrintPositionSNExt.GetString(PrintPositionSN.MARGIN_SHIFT)), IconIMG.ICON_TARGET_MARGINSHIFT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PRINT_POSITION, PrintPositionSNExt.GetString(PrintPositionSN.CUSTOM)), IconIMG.ICON_TARGET_CUSTOM },
            { new Tuple<FeatureSN, string>(FeatureSN.SCALE_OFFSET_ALIGNMENT, ScaleOffsetAlignmentSNExt.GetString(ScaleOffsetAlignmentSN.CENTER)), IconIMG.ICON_REFERENCEPOINT_CENTER },
            { new Tuple<FeatureSN, string>(FeatureSN.SCALE_OFFSET_ALIGNMENT, ScaleOffsetAlignmentSNExt.GetString(ScaleOffsetAlignmentSN.TOPLEFT)), IconIMG.ICON_REFERENCEPOINT_UPPERLEFT },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_STAMP, StampSNExt.GetString(StampSN.NONE)), IconIMG.ICON_STAMP_NONE},
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_STAMP, StampSNExt.GetString(StampSN.WATERMARK)), IconIMG.ICON_STAMP_WATERMARK},
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.NONE)), IconIMG.IDB_TABI_STAMP },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.ONE_STAPLE)), IconIMG.ICON_STAPLE_1STAPLE },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.TWO_STAPLES)), IconIMG.ICON_STAPLE_2STAPLES },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.SADDLE_STITCH)), IconIMG.IDB_TABI_STAMP },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_WATERMARK_TRANSPARENCY , PageWatermarkTransparencySNExt.GetString(PageWatermarkTransparencySN.TRANSPARENCY1)), IconIMG.ICON_PRINTINGPATTERN_TRANSPARENCY1 },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_WATERMARK_TRANSPARENCY , PageWatermarkTransparencySNExt.GetString(PageWatermarkTransparencySN.TRANSPARENCY2)), IconIMG.ICON_PRINTINGPATTERN_TRANSPARENCY2 },
        };
        #endregion
        /// <summary>
        /// タブに対応する画像を取得する
        /// </summary>
        public bool GetImageSource(TabEnum Enum, ref ImageSource imageSource)
        {
            // Starts as false and becomes true only when CreateImageSource succeeds, so an
            // unmapped tab, a failed load and an exception all report false.
            bool result = false;
            // The try covers the lookup, the file-name resolution and the image creation, so a
            // failure in any of them is logged and becomes a false result instead of reaching the
            // caller.
            try
            {
                // INIT is the sentinel value that the check two lines down treats as "no icon for
                // this tab".
                IconIMG icon = IconIMG.INIT;
                // The bool that TryGetValue returns is not used here; whether the tab was found is
                // decided only by comparing icon against INIT on the next line.
                ICON_IMGS_TAB.TryGetValue(Enum, out icon);
                // This early return skips CreateImageSource entirely, so the caller's imageSource
                // is left exactly as it was passed in.
                if (icon == IconIMG.INIT) return result;
                // For example, TabEnum.MAIN resolves to IDB_TABI_MAIN in the table, and
                // GetFileName turns that enum value into the file name that the next line joins to
                // the icon directory.
                string fileName = IconIMGExt.GetFileName(icon);
                // The prefix and icon directory are the same for every tab, so the file name is
                // the only part of the path that differs between icons.
                string path = CreatePath(PATH_PREFIX, ICON_DIRECTORY, fileName);
                // CreateImageSource writes into the caller's imageSource through the ref
                // parameter, and its bool result alone decides whether this method reports
                // success.
                if (CreateImageSource(path, ref imageSource))
                {
                    result = true;
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and swallowed, so callers see only the false result and
                // should check it before they use imageSource.
                LogManager.Log(exc);
            }
            return result;
        }




        /// <summary>
        /// 機能名によって表示する画像を取得する
        /// </summary>
        public bool GetImageSource(FeatureSN featureName, string schemaName,
            ref ImageSource imageSource)
        {
            // Same contract as the tab overload: the result is true only when an icon is mapped
            // for this feature and option string and the image then loads.
            bool result = false;
            try
            {
                // Tuple<T1,T2> compares its components by value, so this new key matches a table
                // entry with the same feature and an equal option string. The string comparison is
                // ordinal and case-sensitive, so the caller must pass exactly the text produced by
                // the option enum's GetString. For example, FeatureSN.JOB_PUNCH with
                // PunchSNExt.GetString(PunchSN.TWO_HOLES) finds ICON_PUNCH_2HOLES.
                Tuple<FeatureSN, string> key = new Tuple<FeatureSN, string>(featureName, schemaName);
                // INIT is the sentinel that the check below treats as "no icon for this pair".
                IconIMG icon = IconIMG.INIT;
                // As in the tab overload, the found flag from TryGetValue is ignored, and the INIT
                // comparison on the next line is the only test for a missing entry.
                ICON_IMGS_COMBOBOX.TryGetValue(key, out icon);
                // Returning here skips CreateImageSource, so the caller's imageSource stays
                // unchanged.
                if (icon == IconIMG.INIT) return result;
                // Different keys can share an icon. For example, the staple options NONE and
                // SADDLE_STITCH both map to IDB_TABI_STAMP, so both resolve to the same file name
                // here.
                string fileName = IconIMGExt.GetFileName(icon);
                // The path is built from the same prefix and directory as tab icons, so tab and
                // option icons are loaded from one location.
                string path = CreatePath(PATH_PREFIX, ICON_DIRECTORY, fileName);
                // The loaded image reaches the caller only through the ref parameter, and the
                // method reports success only when CreateImageSource returns true.
                if (CreateImageSource(path, ref imageSource))
                {
                    result = true;
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown, and result stays false because the
                // assignment inside the try was never reached.
                LogManager.Log(exc);
            }
            // Returns false for an unknown pair, a failed load or an exception, and true only
            // after imageSource has been filled by CreateImageSource.
            return result;
        }
    }
}
