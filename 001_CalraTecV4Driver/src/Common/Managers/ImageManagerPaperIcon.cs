/*
 * Supplies the icon images and the selected positions for six print settings: collate, color mode,
 * duplex or booklet, offset, document filing and authentication. Each setting has a static table
 * that pairs setting values with IconIMG entries. A GetImageSourceList method turns that table's
 * icons into file names, in row order, and hands them with ICON_DIRECTORY to the base class's
 * CreateImageSourceList. The matching SelectIndex method finds the row position for a given
 * setting value. Because both methods read the same table, a row's position is the index that
 * picks its icon. The methods other than the duplex list method catch exceptions, log them at
 * ERROR level and return false.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.Images;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// アイコンイメージ管理
    /// </summary>
    internal class ImageManagerPaperIcon : ImageManagerBase<ImageManagerPaperIcon>
    {
        //----------------------------------------------------------------------
        //  使用する用紙設定アイコンのリスト
        //----------------------------------------------------------------------
        #region PAPER_ICON_IMGSS

        /// <summary>
        /// 用紙アイコンリスト
        /// </summary>
        private static List<Tuple<DocumentCollateSN, IconIMG>> PAPER_ICON_IMGS_COLLATE = new List<Tuple<DocumentCollateSN, IconIMG>>()
        {
            new Tuple<DocumentCollateSN, IconIMG>(DocumentCollateSN.INIT,     IconIMG.BLANK                      ),
            new Tuple<DocumentCollateSN, IconIMG>(DocumentCollateSN.COLLATE,  IconIMG.ICON_COLLATE_COLLATE      ),
            new Tuple<DocumentCollateSN, IconIMG>(DocumentCollateSN.UNCOLLATE,IconIMG.ICON_COLLATE_UNCOLLATE    ),
        };
        /// <summary>
        /// Rows are INIT, AUTO, COLOR and MONOCHROME at positions 0 to 3, so a lookup of COLOR
        /// reports index 2.
        /// </summary>
        private static List<Tuple<JobSCOutputColorSN, IconIMG>> PAPER_ICON_IMGS_COLOR_MODE = new List<Tuple<JobSCOutputColorSN, IconIMG>>()
        {
            new Tuple<JobSCOutputColorSN,IconIMG>(JobSCOutputColorSN.INIT,        IconIMG.BLANK                       ),
            new Tuple<JobSCOutputColorSN,IconIMG>(JobSCOutputColorSN.AUTO,        IconIMG.ICON_COLORMODE_AUTOMATIC    ),
            new Tuple<JobSCOutputColorSN,IconIMG>(JobSCOutputColorSN.COLOR,       IconIMG.ICON_COLORMODE_COLOR        ),
            new Tuple<JobSCOutputColorSN,IconIMG>(JobSCOutputColorSN.MONOCHROME,  IconIMG.ICON_COLORMODE_BLACKANDWHITE)
        };

        /// <summary>
        /// A rectangular table with the duplex value in column 0, the booklet value in column 1 and
        /// the icon in column 2. Row order matters because SelectIndexDuplex hard-codes rows 1 and
        /// 2 for the booklet modes and starts its scan at row 3. Cells are boxed objects, so
        /// reading them back needs an unboxing cast to the exact enum type.
        /// </summary>
        private static object[,] PAPER_ICON_IMGS_DUPLEX = new object[,]
        {
            //- 初期設定
            {JobDuplexAllDocumentsContiguouslySN.INIT,                 BookletSN.INIT,                 IconIMG.BLANK                                   },
            //- 両面印刷オフ
            {JobDuplexAllDocumentsContiguouslySN.ONESIDED,             BookletSN.BOOKLET_STANDARD,     IconIMG.ICON_BOOKLET_TILED                     },
            {JobDuplexAllDocumentsContiguouslySN.ONESIDED,             BookletSN.FULL_IMAGE,           IconIMG.ICON_BOOKLET_FULLIMAGE                 },
            {JobDuplexAllDocumentsContiguouslySN.ONESIDED,             BookletSN.NONE,                 IconIMG.ICON_2_SIDEDPRINTING_NONE              },
            {JobDuplexAllDocumentsContiguouslySN.TWOSIDEDLONGEDGE,     BookletSN.NONE,                 IconIMG.ICON_2_SIDEDPRINTING_LONGEDGE          },
            {JobDuplexAllDocumentsContiguouslySN.TWOSIDEDSHORTEDGE,    BookletSN.NONE,                 IconIMG.ICON_2_SIDEDPRINTING_SHORTEDGE         },
        };

        /// <summary>
        /// OFFSET_OFF sits at position 1 and OFFSET_ON at position 2.
        /// </summary>
        private static List<Tuple<JobOffsetSN, IconIMG>> PAPER_ICON_IMGS_OFFSET = new List<Tuple<JobOffsetSN, IconIMG>>()
        {
            new Tuple<JobOffsetSN,IconIMG>(JobOffsetSN.INIT,        IconIMG.BLANK               ),
            new Tuple<JobOffsetSN,IconIMG>(JobOffsetSN.OFFSET_OFF,  IconIMG.ICON_OFFSET_NONE    ),
            new Tuple<JobOffsetSN,IconIMG>(JobOffsetSN.OFFSET_ON,   IconIMG.ICON_OFFSET_OFFSETPERSET)
        };

        /// <summary>
        /// INIT appears in both row 0 and row 1. A lookup by value stops at row 0, so row 1 is
        /// reached only through the checked branch of SelectIndexDocumentFiling. NONE also shows
        /// BLANK, at row 2.
        /// </summary>
        private static List<Tuple<DocumentFilingSN,IconIMG>> PAPER_ICON_IMGS_DOCUMENT_FILING = new List<Tuple<DocumentFilingSN, IconIMG>>()
        {
            new Tuple<DocumentFilingSN,IconIMG>(DocumentFilingSN.INIT,                                   IconIMG.BLANK                                  ),
            new Tuple<DocumentFilingSN,IconIMG>(DocumentFilingSN.INIT,                                   IconIMG.ICON_RETENTION_PRINTSHART              ),
            new Tuple<DocumentFilingSN,IconIMG>(DocumentFilingSN.NONE,                                   IconIMG.BLANK                                  ),
            new Tuple<DocumentFilingSN,IconIMG>(DocumentFilingSN.HOLD_ONLY,                              IconIMG.ICON_RETENTION_HOLDONLY                ),
            new Tuple<DocumentFilingSN,IconIMG>(DocumentFilingSN.PRINT_AFTER_HOLD,                       IconIMG.ICON_RETENTION_HOLDAFTERPRINT          ),
            new Tuple<DocumentFilingSN,IconIMG>(DocumentFilingSN.SAMPLE_PRINT,                           IconIMG.ICON_RETENTION_SAMPLEPRINT             )
        };

        /// <summary>
        /// INIT and NONE both show BLANK but keep separate rows, 0 and 1, so each value still gets
        /// its own index.
        /// </summary>
        private static List<Tuple<AuthenticationSN, IconIMG>> PAPER_ICON_IMGS_AUTHENTICATION = new List<Tuple<AuthenticationSN, IconIMG>>()
        {
            new Tuple<AuthenticationSN,IconIMG>(AuthenticationSN.INIT,                                   IconIMG.BLANK                                  ),
            new Tuple<AuthenticationSN,IconIMG>(AuthenticationSN.NONE,                                   IconIMG.BLANK                                  ),
            new Tuple<AuthenticationSN,IconIMG>(AuthenticationSN.LOGIN_NAME,                             IconIMG.ICON_AUTHENTICATION_LOGINNAME          ),
            new Tuple<AuthenticationSN,IconIMG>(AuthenticationSN.LOGIN_NAME_PASSWORD,                    IconIMG.ICON_AUTHENTICATION_LOGINNAME_PASSWORD ),
            new Tuple<AuthenticationSN,IconIMG>(AuthenticationSN.USER_NUMBER,                            IconIMG.ICON_AUTHENTICATION_USERNUMBER         )
        };
        #endregion
        #region 更新

        /// <summary>
        /// ImageSourceListの更新（集約設定）
        /// </summary>
        /// <param name="imageSourceList">ImageSourceリスト</param>
        /// <returns>結果</returns>
        public bool GetImageSourceListCollate(ref List<ImageSource> imageSourceList)
        {
            // File name n comes from Item2 of row n of PAPER_ICON_IMGS_COLLATE. That is the same
            // position SelectIndexCollate reports for the row's value.
            bool result = false;

            try
            {
                //- ファイル名一覧
                List<string> fileNameList = new List<string>();
                foreach (var item in PAPER_ICON_IMGS_COLLATE)
                {
                    var iconImg = item.Item2;
                    fileNameList.Add(iconImg.GetFileName());
                }

                // The caller's variable is replaced only after every file name has been built. If
                // GetFileName throws, the caller's list reference is left as it was.
                imageSourceList = new List<ImageSource >();
                

                // The fresh list goes in by ref, so CreateImageSourceList works on, and may
                // reassign, the caller's variable.
                result = CreateImageSourceList(fileNameList,ICON_DIRECTORY, ref imageSourceList);

                result = true;
            }
            catch (Exception ex)
            {
                // An exception ends up here. It is logged at ERROR level and the method returns
                // false.
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// ImageSourceListの更新（色指定）
        /// </summary>
        /// <param name="imageSourceList">ImageSourceリスト</param>
        /// <returns>結果</returns>
        public bool GetImageSourceListColorMode(ref List<ImageSource> imageSourceList)
        {
            // Same flow as GetImageSourceListCollate, here over PAPER_ICON_IMGS_COLOR_MODE. It
            // builds four file names in the order INIT, AUTO, COLOR, MONOCHROME.
            bool result = false;

            try
            {
                //- ファイル名一覧
                List<string> fileNameList = new List<string>();
                foreach (var item in PAPER_ICON_IMGS_COLOR_MODE)
                {
                    var iconImg = item.Item2;
                    fileNameList.Add(iconImg.GetFileName());
                }

                // Assigned after the file names are built, so a failure in GetFileName leaves the
                // caller's list reference untouched.
                imageSourceList = new List<ImageSource>();


                result = CreateImageSourceList(fileNameList, ICON_DIRECTORY, ref imageSourceList);

                result = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// ImageSourceListの更新（出力方法指定）
        /// </summary>
        /// <param name="imageSourceList">ImageSourceリスト</param>
        /// <returns>結果</returns>
        public bool GetImageSourceListDuplex(ref List<ImageSource> imageSourceList)
        {
            // Passes the two-dimensional duplex table to the base class's generic overload, with
            // column 2 (the IconIMG column) as the one to read. Exceptions are not caught at this
            // level.
            return CreateImageSourceList<IconIMG>(PAPER_ICON_IMGS_DUPLEX, ICON_DIRECTORY, 2, ref imageSourceList);
        }


        /// <summary>
        /// ImageSourceListの更新（仕上げ設定）
        /// </summary>
        /// <param name="imageSourceList">ImageSourceリスト</param>
        /// <returns>結果</returns>
        public bool GetImageSourceListOffset(ref List<ImageSource> imageSourceList)
        {
            // Same flow as the collate method, over PAPER_ICON_IMGS_OFFSET. It yields three file
            // names, with BLANK first.
            bool result = false;

            try
            {
                //- ファイル名一覧
                List<string> fileNameList = new List<string>();
                foreach (var item in PAPER_ICON_IMGS_OFFSET)
                {
                    var iconImg = item.Item2;
                    fileNameList.Add(iconImg.GetFileName());
                }

                imageSourceList = new List<ImageSource>();


                result = CreateImageSourceList(fileNameList, ICON_DIRECTORY, ref imageSourceList);

                result = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// ImageSourceListの更新（蓄積印刷設定）
        /// </summary>
        /// <param name="imageSourceList">ImageSourceリスト</param>
        /// <returns>結果</returns>
        public bool GetImageSourceListDocumentFiling(ref List<ImageSource> imageSourceList)
        {
            // The table includes both INIT rows, so six file names are built. BLANK sits at
            // positions 0 and 2, and the hold-and-print icon sits at position 1.
            bool result = false;

            try
            {
                //- ファイル名一覧
                List<string> fileNameList = new List<string>();
                foreach (var item in PAPER_ICON_IMGS_DOCUMENT_FILING)
                {
                    var iconImg = item.Item2;
                    fileNameList.Add(iconImg.GetFileName());
                }

                imageSourceList = new List<ImageSource>();


                result = CreateImageSourceList(fileNameList, ICON_DIRECTORY, ref imageSourceList);

                result = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// ImageSourceListの更新（ユーザー認証）
        /// </summary>
        /// <param name="imageSourceList">ImageSourceリスト</param>
        /// <returns>結果</returns>
        public bool GetImageSourceListAuthentication(ref List<ImageSource> imageSourceList)
        {
            // Five file names are built, with BLANK at positions 0 and 1 for INIT and NONE.
            bool result = false;

            try
            {
                //- ファイル名一覧
                List<string> fileNameList = new List<string>();
                foreach (var item in PAPER_ICON_IMGS_AUTHENTICATION)
                {
                    var iconImg = item.Item2;
                    fileNameList.Add(iconImg.GetFileName());
                }

                imageSourceList = new List<ImageSource>();


                result = CreateImageSourceList(fileNameList, ICON_DIRECTORY, ref imageSourceList);

                result = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }
        #endregion

        #region 判定
        /// <summary>
        /// 集約設定判定
        /// </summary>
        /// <param name="documentCollateSN">集約設定enum値</param>
        /// <param name="index">アイコン配列のインデックス</param>
        /// <returns>結果</returns>
        public bool SelectIndexCollate(DocumentCollateSN documentCollateSN, out int index)
        {
            // Linear scan where index counts the rows passed before the match. For example,
            // COLLATE skips row 0 and gives 1. When no row matches, the loop ends with index equal
            // to the row count (3) and the method returns false, so callers must check the result
            // before using index.
            bool result = false;
            // An out parameter must be assigned on every path, so index is already 0 if an
            // exception is caught before the loop.
            index = 0;

            try
            {
                foreach (var iconList in PAPER_ICON_IMGS_COLLATE)
                {
                    if (documentCollateSN == iconList.Item1)
                    {
                        result = true;
                        break;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }
        /// <summary>
        /// 色指定判定
        /// </summary>
        /// <param name="jobSCOutputColorSN">色指定enum値</param>
        /// <param name="index">アイコン配列のインデックス</param>
        /// <returns>結果</returns>
        public bool SelectIndexColorMode(JobSCOutputColorSN jobSCOutputColorSN, out int index)
        {
            // Same scan over the color table. MONOCHROME passes three rows and gives index 3, and
            // a value not in the table leaves index at 4 with a false result.
            bool result = false;
            index = 0;

            try
            {
                foreach (var iconList in PAPER_ICON_IMGS_COLOR_MODE)
                {
                    if (jobSCOutputColorSN == iconList.Item1)
                    {
                        result = true;
                        break;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// 出力方法判定
        /// </summary>
        /// <param name="jobDuplexAllDocumentsContiguouslySN">出力方法enum値</param>
        /// <param name="bookletSN">小冊子enum値</param>
        /// <param name="index">アイコン配列のインデックス</param>
        /// <returns>結果</returns>
        public bool SelectIndexDuplex(JobDuplexAllDocumentsContiguouslySN jobDuplexAllDocumentsContiguouslySN, BookletSN bookletSN ,out int index)
        {
            // Maps a duplex value plus a booklet value to a row of PAPER_ICON_IMGS_DUPLEX. The
            // result is true only when a row is chosen.
            bool result = false;
            index = 0;

            try
            {
                // The booklet choice decides first. The two booklet modes map straight to rows 1
                // and 2, whatever the duplex value is.
                switch (bookletSN)
                {
                    case BookletSN.BOOKLET_STANDARD:
                        index = (int)1;
                        result = true;
                        break;
                    case BookletSN.FULL_IMAGE:
                        index = (int)2;
                        result = true;
                        break;
                    default:
                        // Any other booklet value scans only rows 3 onwards, the rows whose
                        // booklet column is NONE. Row 0 (INIT) is therefore never returned by this
                        // method.
                        for (int ic = 3; ic < PAPER_ICON_IMGS_DUPLEX.GetLength(0); ++ic)
                        {
                            // index is set before the test. If nothing matches, it ends at the
                            // last row, 5, while result stays false. Example: TWOSIDEDLONGEDGE
                            // fails at row 3 (ONESIDED) and matches at row 4.
                            index = ic;
                            // The cell holds a boxed enum. Unboxing needs the exact enum type, and
                            // an InvalidCastException here would be caught and logged below.
                            if (jobDuplexAllDocumentsContiguouslySN == (JobDuplexAllDocumentsContiguouslySN)PAPER_ICON_IMGS_DUPLEX[ic,0])
                            {
                                // The duplex value alone does not pick a row; the row's booklet
                                // column must also be NONE. Rows 3 to 5 all meet that today.
                                if (BookletSN.NONE == (BookletSN)PAPER_ICON_IMGS_DUPLEX[ic,1])
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// 仕上げ設定判定
        /// </summary>
        /// <param name="jobOffsetSN">仕上げ設定enum値</param>
        /// <param name="index">アイコン配列のインデックス</param>
        /// <returns>結果</returns>
        public bool SelectIndexOffset(JobOffsetSN jobOffsetSN, out int index)
        {
            // OFFSET_OFF gives index 1 and OFFSET_ON gives 2. A value not in the table leaves
            // index at 3 and returns false.
            bool result = false;
            index = 0;

            try
            {
                foreach (var iconList in PAPER_ICON_IMGS_OFFSET)
                {
                    if (jobOffsetSN == iconList.Item1)
                    {
                        result = true;
                        break;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// 蓄積印刷設定判定
        /// </summary>
        /// <param name="documentFilingSN">蓄積印刷設定enum値</param>
        /// <param name="isCheckedEnum">蓄積印刷有効設定値</param>
        /// <param name="index">アイコン配列のインデックス</param>
        /// <returns>結果</returns>
        public bool SelectIndexDocumentFiling(DocumentFilingSN documentFilingSN, IsCheckedEnum isCheckedEnum, out int index)
        {
            // Unlike the other lookups, this one also takes the checked state. That state can
            // override the value lookup entirely.
            bool result = false;
            index = 0;

            try
            {
                //- チェックボックスの状態などで判定する
                if ((isCheckedEnum.ToIsChecked()) == true)
                {
                    // When the checked state is on, row 1 is chosen regardless of
                    // documentFilingSN. Row 1 is the second INIT row, the one with the
                    // hold-and-print icon, and this branch is the only way it is ever selected.
                    index = (int)1;
                    result = true;
                }
                else
                {
                    // Otherwise the first row with a matching value wins. INIT gives 0, NONE gives
                    // 2 and SAMPLE_PRINT gives 5. No match leaves index at 6 and returns false.
                    foreach (var iconList in PAPER_ICON_IMGS_DOCUMENT_FILING)
                    {
                        if (documentFilingSN == iconList.Item1)
                        {
                            result = true;
                            break;
                        }
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                // index keeps whatever value it had reached when the exception occurred, and false
                // is returned.
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }

        /// <summary>
        /// ユーザー認証判定
        /// </summary>
        /// <param name="authenticationSN">ユーザー認証enum値</param>
        /// <param name="index">アイコン配列のインデックス</param>
        /// <returns>結果</returns>
        public bool SelectIndexAuthentication(AuthenticationSN authenticationSN, out int index)
        {
            // Same linear scan over the authentication table. LOGIN_NAME gives 2 and USER_NUMBER
            // gives 4, while an unlisted value leaves index at 5 with a false result.
            bool result = false;
            index = 0;

            try
            {
                foreach (var iconList in PAPER_ICON_IMGS_AUTHENTICATION)
                {
                    if (authenticationSN == iconList.Item1)
                    {
                        result = true;
                        break;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
            }

            return result;
        }
        #endregion

    }

}
