#define __OPEN_JP__
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers.Base;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Media.Imaging;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class ResourcesManagerImage : SingletonManagerBase<ResourcesManagerImage>
    {
        private static string IMAGE_DIRECTORY = "Images/";
        private static string ICON_DIRECTORY = "Images/Icon/";
        private static string PAPER_DIRECTORY = "Images/Paper/";
        private static string PREFIX_ICON_PATH = "/PrinterExtension;component/";


        private static Dictionary<ImagePaperResourcesEnum, string> DICTIONARY_IMAGE_PAPER_PATH = new Dictionary<ImagePaperResourcesEnum, string>()
        {
            { ImagePaperResourcesEnum.PAPER_1UP_P, "1up_p.png" },
            { ImagePaperResourcesEnum.PAPER_1UP_L, "1up_l.png" },
            { ImagePaperResourcesEnum.PAPER_MARGIN_SHIFT_P_L_L, "mgn_p_l_l.png" },
            { ImagePaperResourcesEnum.PAPER_MARGIN_SHIFT_L_L_L, "mgn_l_l_l.png" }
        };

        private static Dictionary<ImageResourcesEnum, string> DICTIONARY_IMAGE_PATH = new Dictionary<ImageResourcesEnum, string>()
        {
            { ImageResourcesEnum.ABOUT, "about.bmp" },
        };

        private static Dictionary<TabEnum, string> DICTIONARY_IMAGE_PATH_TABS = new Dictionary<TabEnum, string>()
        {
            { TabEnum.MAIN, "icon_main.png" },
            { TabEnum.PAPER_SOURCE, "icon_paper.png" },
            { TabEnum.FINISHING, "icon_finishing.png" },
            { TabEnum.LAYOUT, "icon_layout.png" },
            { TabEnum.JOB_HANDLING, "icon_job.png" },
            { TabEnum.INSERTS, "icon_inserts.png" },
            { TabEnum.STAMP, "icon_stamp.png" },
            { TabEnum.IMAGE_QUALITY, "icon_image.png" },
#if __OPEN_JP__
            { TabEnum.DETAILED_SETTINGS, "icon_detailed.png" },
#endif //__OPEN_JP__
        };

        private static Dictionary<Tuple<FeatureSN, string>, string> DICTIONARY_IMAGE_PATH_COMBOBOX = new Dictionary<Tuple<FeatureSN, string>, string>()
        {
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_AUTHENTICATION, AuthenticationSNExt.GetString(AuthenticationSN.LOGIN_NAME))                                , "icon_authentication-loginname.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_AUTHENTICATION, AuthenticationSNExt.GetString(AuthenticationSN.LOGIN_NAME_PASSWORD))                   , "icon_authentication-loginname_password.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_AUTHENTICATION, AuthenticationSNExt.GetString(AuthenticationSN.USER_NUMBER))                           , "icon_authentication-usernumber.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BOOKLET, BookletSNExt.GetString(BookletSN.NONE))                                                      , "icon_booklet-none.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BOOKLET, BookletSNExt.GetString(BookletSN.BOOKLET_STANDARD))                                          , "icon_booklet-tiled.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BOOKLET, BookletSNExt.GetString(BookletSN.FULL_IMAGE))                                               , "icon_booklet-fullimage.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.DOCUMENT_COLLATE, DocumentCollateSNExt.GetString(DocumentCollateSN.COLLATE))                              , "icon_collatecollate.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.DOCUMENT_COLLATE, DocumentCollateSNExt.GetString(DocumentCollateSN.UNCOLLATE))                            , "icon_collate-uncollate.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SC_OUTPUT_COLOR, JobSCOutputColorSNExt.GetString(JobSCOutputColorSN.AUTO))                           , "icon_colormode-automatic.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SC_OUTPUT_COLOR, JobSCOutputColorSNExt.GetString(JobSCOutputColorSN.COLOR))                          , "icon_colormode-color.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SC_OUTPUT_COLOR, JobSCOutputColorSNExt.GetString(JobSCOutputColorSN.MONOCHROME))                      , "icon_colormode-blackandwhite.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DOCUMENT_FILING, DocumentFilingSNExt.GetString(DocumentFilingSN.HOLD_ONLY))                           , "icon_retention-holdonly.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DOCUMENT_FILING, DocumentFilingSNExt.GetString(DocumentFilingSN.PRINT_AFTER_HOLD))                     , "icon_retention-holdafterprint.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DOCUMENT_FILING, DocumentFilingSNExt.GetString(DocumentFilingSN.SAMPLE_PRINT))                         , "icon_retention-sampleprint.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY, JobDuplexAllDocumentsContiguouslySNExt.GetString(JobDuplexAllDocumentsContiguouslySN.ONESIDED))                  , "icon_2-sidedprinting-none.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY, JobDuplexAllDocumentsContiguouslySNExt.GetString(JobDuplexAllDocumentsContiguouslySN.TWOSIDEDLONGEDGE))        , "icon_2-sidedprinting-longedge.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY, JobDuplexAllDocumentsContiguouslySNExt.GetString(JobDuplexAllDocumentsContiguouslySN.TWOSIDEDSHORTEDGE))       , "icon_2-sidedprinting-shortedge.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.LEFT_RIGHT))                              , "icon_order-lefttoright.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.RIGHT_LEFT))                             , "icon_order-righttoleft.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.TOP_BOTTOM))                             , "icon_order-toptobottom.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.RIGHT_BOTTOM))                            , "icon_order-rightanddown.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.BOTTOM_RIGHT))                            , "icon_order-downandright.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.LEFT_BOTTOM))                             , "icon_order-leftanddown.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION, NUpOrderSNExt.GetString(NUpOrderSN.BOTTOM_LEFT))                            , "icon_order-downandleft.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NONE))                                       , "icon_n-upprinting-none.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_2))                                       , "icon_n-upprinting-2in1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_4))                                       , "icon_n-upprinting-4in1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_6))                                       , "icon_n-upprinting-6in1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_8))                                       , "icon_n-upprinting-8in1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_9))                                       , "icon_n-upprinting-9in1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY, NUpSNExt.GetString(NUpSN.NUP_16))                                      , "icon_n-upprinting-16in1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_OFFSET, JobOffsetSNExt.GetString(JobOffsetSN.OFFSET_OFF))                                              , "icon_offset-none.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_OFFSET, JobOffsetSNExt.GetString(JobOffsetSN.OFFSET_ON))                                               , "icon_offset-offsetperset.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.NONE))                                                             , "icon_punch-none.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.TWO_HOLES))                                                        , "icon_punch-2holes.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.THREE_HOLES))                                                      , "icon_punch-3holes.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.FOUR_HOLES))                                                       , "icon_punch-4holes.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PUNCH, PunchSNExt.GetString(PunchSN.FOUR_HOLES_WIDE))                                                  , "icon_punch-4holes(wide).png" },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.PORTRAIT))                               , "icon_orientation-portrait.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.LANDSCAPE))                              , "icon_orientation-landscape.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.REVERSE_PORTRAIT))                        , "icon_orientation-portrait(rotated).png" },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_SH_ORIENTATION, ShOrientationSNExt.GetString(ShOrientationSN.REVERSE_LANDSCAPE))                       , "icon_orientation-landscape(rotated).png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BIND_ALL_DOCUMENTS, PositionSNExt.GetString(PositionSN.BIND_LEFT))                                      , "icon_staple-position-left.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BIND_ALL_DOCUMENTS, PositionSNExt.GetString(PositionSN.BIND_RIGHT))                                     , "icon_staple-position-right.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_BIND_ALL_DOCUMENTS, PositionSNExt.GetString(PositionSN.BIND_TOP))                                       , "icon_staple-position-top.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PRINT_POSITION, PrintPositionSNExt.GetString(PrintPositionSN.MARGIN_SHIFT))                             , "icon_target-marginshift.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_PRINT_POSITION, PrintPositionSNExt.GetString(PrintPositionSN.CUSTOM))                                  , "icon_target-custom.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.SCALE_OFFSET_ALIGNMENT, ScaleOffsetAlignmentSNExt.GetString(ScaleOffsetAlignmentSN.CENTER))                 , "icon_referencepoint-center.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.SCALE_OFFSET_ALIGNMENT, ScaleOffsetAlignmentSNExt.GetString(ScaleOffsetAlignmentSN.TOPLEFT))                 , "icon_referencepoint-upperleft.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_STAMP, StampSNExt.GetString(StampSN.WATERMARK))                                                         , "icon_stamp-watermark.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.NONE))                                                     , "icon_staple-none.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.ONE_STAPLE))                                              , "icon_staple-1staple.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.TWO_STAPLES))                                             , "icon_staple-2staples.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.JOB_IHV_STAPLING, StapleSNExt.GetString(StapleSN.SADDLE_STITCH))                                           , "icon_staple-saddle.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_WATERMARK_TRANSPARENCY, PageWatermarkTransparencySNExt.GetString(PageWatermarkTransparencySN.TRANSPARENCY1))          , "icon_printingpattern-transparency1.png" },
            { new Tuple<FeatureSN, string>(FeatureSN.PAGE_WATERMARK_TRANSPARENCY, PageWatermarkTransparencySNExt.GetString(PageWatermarkTransparencySN.TRANSPARENCY2))          , "icon_printingpattern-transparency2.png" }
        };

        public bool GetImageSource(ImagePaperResourcesEnum imagePaperResourcesEnum, ref System.Windows.Media.ImageSource imageSource)
        {
            bool result = false;
            try
            {
                string path = string.Empty;
                DICTIONARY_IMAGE_PAPER_PATH.TryGetValue(imagePaperResourcesEnum, out path);
                if (string.IsNullOrWhiteSpace(path)) return result;

                string imagePath = CreatePath(PREFIX_ICON_PATH, PAPER_DIRECTORY, path);

                BitmapImage image = GetBitmapImage(imagePath);

                if (!object.Equals(image, null) && MakeTransparent(ref image))
                {
                    imageSource = image;
                    result = true;
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        public bool GetImageSource(ImageResourcesEnum imageResourcesEnum, ref System.Windows.Media.ImageSource imageSource)
        {
            bool result = false;
            try
            {
                string path = string.Empty;
                DICTIONARY_IMAGE_PATH.TryGetValue(imageResourcesEnum, out path);
                if (string.IsNullOrWhiteSpace(path)) return result;

                string imagePath = CreatePath(PREFIX_ICON_PATH, IMAGE_DIRECTORY, path);

                BitmapImage image = GetBitmapImage(imagePath);

                if (!object.Equals(image, null) && MakeTransparent(ref image))
                {
                    imageSource = image;
                    result = true;
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        public bool GetImageSource(TabEnum tabEnum, ref System.Windows.Media.ImageSource imageSource)
        {
            bool result = false;
            try
            {
                string path = string.Empty;
                DICTIONARY_IMAGE_PATH_TABS.TryGetValue(tabEnum, out path);
                if (string.IsNullOrWhiteSpace(path)) return result;

                string imagePath = CreatePath(PREFIX_ICON_PATH, ICON_DIRECTORY, path);

                BitmapImage image = GetBitmapImage(imagePath);

                if (!object.Equals(image, null) && MakeTransparent(ref image))
                {
                    imageSource = image;
                    result = true;
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        public bool GetImageSource(FeatureSN featureName, string schemaName, ref System.Windows.Media.ImageSource imageSource)
        {
            bool result = false;
            try
            {
                Tuple<FeatureSN, string> key = new Tuple<FeatureSN, string>(featureName, schemaName);
                string path = string.Empty;
                DICTIONARY_IMAGE_PATH_COMBOBOX.TryGetValue(key, out path);
                if (string.IsNullOrWhiteSpace(path)) return result;

                string imagePath = CreatePath(PREFIX_ICON_PATH, ICON_DIRECTORY, path);

                BitmapImage image = GetBitmapImage(imagePath);

                if (!object.Equals(image, null) && MakeTransparent(ref image))
                {
                    imageSource = image;
                    result = true;
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        private bool MakeTransparent(ref BitmapImage bitmapImage)
        {
            return true;
        }

        private string CreatePath(params string[] paths)
        {
            StringBuilder pathBuilder = new StringBuilder();
            foreach(string path in paths)
            {
                pathBuilder.Append(path);
            }

            return pathBuilder.ToString();
        }

        private BitmapImage GetBitmapImage(string imagePath)
        {
            BitmapImage image = null;
            try
            {
                image = new BitmapImage(new Uri(imagePath, UriKind.Relative));
            }
            catch(Exception ex)
            {
            }

            return image;
        }


    }
}
