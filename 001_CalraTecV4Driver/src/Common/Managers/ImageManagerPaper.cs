/*
 * Picks the preview pictures for an output sheet and works out which of them to show for the
 * current print settings. Each feature has a static table whose rows hold selection values and a
 * PaperIMG in their last column: N-up and page layout, the booklet and margin-shift base sheet,
 * margin shift, staple, punch and stamp. The Get methods pass a table, the PAPER_DIRECTORY folder
 * and the PaperIMG column number to the base CreateImageSourceList to fill the caller's
 * ImageSource list. The SelectIndex methods turn the chosen settings into a row number of the same
 * table. They do this with fixed block sizes, a short scan inside a block and an orientation
 * offset. The row layout and the INTERVAL and INDEX constants depend on each other, so rows cannot
 * be added, removed or reordered unless the arithmetic is changed with them.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.Images;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace CalraTec.V4Driver.Common.Managers
{
  /// <summary>
  /// 出力用紙プレビュー用のイメージ取得クラス
  /// </summary>
  internal class ImageManagerPaper : ImageManagerBase<ImageManagerPaper>
  {
    #region

    // 選択値ベースのインデックス基準
    private static readonly int INTERVAL_ORIENTATION = 8;
    /// <summary>
    /// Each N-up block is 16 rows: 8 portrait rows, then the same 8 for landscape, which are
    /// reached by adding INTERVAL_ORIENTATION (8). Rows 1 to 32 hold the fixed images and the
    /// single-page rows, so blocks begin at 1 + 16 × 2 = 33 for NUP_2, then 49, 65, 81, 97, and 1 +
    /// 16 × 7 = 113 for NUP_16. Within a portrait half, the frame ON rows come before the frame OFF
    /// rows, four layout orders each.
    /// </summary>
    private static readonly int INTERVAL_NUP = 16;

    // 固定インデックス
    private static readonly int INDEX_IDB_MM_FTP_P = 1;
    /// <summary>
    /// Row 2 is the zoomed-from-top-left image and row 3 the zoomed-from-center image. Adding
    /// INTERVAL_ORIENTATION moves them to their landscape rows 10 and 11, and moves row 1 to row 9.
    /// </summary>
    private static readonly int INDEX_IDB_MM_ZOOM_P = 2;
    private static readonly int INDEX_IDB_MM_ZOOM_C_P = 3;
    /// <summary>
    /// Rows 4 and 5 are the two booklet binding images. In landscape they become rows 12 and 13,
    /// and both of those rows hold IDB_MM_PAMPH_L, so the binding side makes no difference in
    /// landscape.
    /// </summary>
    private static readonly int INDEX_IDB_MM_PAMPH_P_T = 4;
    private static readonly int INDEX_IDB_MM_PAMPH_P_R = 5;

    /// <summary>
    /// Row 17 is the single-page portrait image and row 25 its landscape counterpart. The INIT rows
    /// between them keep the gap at exactly INTERVAL_ORIENTATION, so adding 8 to 17 lands on 25.
    /// </summary>
    private static readonly int INDEX_IDB_MM_1UP_P = 17;

    // 合成用紙プレビューイメージを格納する配列
    private static Object[,] PAPER_IMGS_OUTPUT_PAPER = new Object[,]
    {
      // 固定値
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.BLANK },
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_FTP_P },    // 1: 原画像 / 実画像サイズ / 縦
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_ZOOM_P },   // 2: 画像サイズをここで設定したサイズに変更 / 変倍率 / 縦
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_ZOOM_C_P }, // 3: 画像サイズをここで設定したサイズに変更 / 中心から / 縦
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_PAMPH_P_T },// 4: とじ代あり(左とじ) / 右開き / 縦
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_PAMPH_P_R },// 5: とじ代あり(右とじ) / 左開き / 縦

      // インデックス調整用
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },

      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_FTP_L},  // 1: 原画像 / 実画像サイズ / 横
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_ZOOM_L},   // 2: 画像サイズをここで設定したサイズに変更 / 変倍率 / 横
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_ZOOM_C_L}, // 3: 画像サイズをここで設定したサイズに変更 / 中心から / 横
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_PAMPH_L},  // 4: とじ代あり(左とじ) / 右開き / 横
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_PAMPH_L},  // 5: とじ代あり(右とじ) / 左開き / 横

      // インデックス調整用
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },

      {NUpSN.NONE, ShOrientationSN.PORTRAIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_1UP_P },    // 縦
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },

      {NUpSN.NONE, ShOrientationSN.LANDSCAPE, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.IDB_MM_1UP_L },    // 横
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.INIT, ShOrientationSN.INIT, FrameBorderSN.INIT, NUpOrderSN.INIT, PaperIMG.INIT },


      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.LEFT_RIGHT, PaperIMG.IDB_MM_2UP_P_B },   // 2in1(2L) / 縦 / 枠あり / 左→右
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.RIGHT_LEFT, PaperIMG.IDB_MM_2UP_P_B_RL}, // 2in1(2L) / 縦 / 枠あり / 右→左
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.TOP_BOTTOM, PaperIMG.INIT },               // 2in1(2L) / 縦 / 枠あり / 上→下
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.LEFT_RIGHT, PaperIMG.IDB_MM_2UP_P },    // 2in1(2L) / 縦 / 枠なし / 左→右
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.RIGHT_LEFT, PaperIMG.IDB_MM_2UP_P_RL}, // 2in1(2L) / 縦 / 枠なし / 右→左
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.TOP_BOTTOM, PaperIMG.INIT },             // 2in1(2L) / 縦 / 枠なし / 上→下
      {NUpSN.NUP_2, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.INIT, PaperIMG.INIT },
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.LEFT_RIGHT, PaperIMG.INIT },        // 2in1(2L) / 横 / 枠あり / 左→右
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.RIGHT_LEFT, PaperIMG.INIT },        // 2in1(2L) / 横 / 枠あり / 右→左
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.TOP_BOTTOM, PaperIMG.IDB_MM_2UP_L_B},        // 2in1(2L) / 横 / 枠あり / 上→下
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.INIT , PaperIMG.INIT },
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.LEFT_RIGHT, PaperIMG.INIT },         // 2in1(2L) / 横 / 枠なし / 左→右
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.RIGHT_LEFT, PaperIMG.INIT },         // 2in1(2L) / 横 / 枠なし / 右→左
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.TOP_BOTTOM, PaperIMG.IDB_MM_2UP_L }, // 2in1(2L) / 横 / 枠なし / 上→下
      {NUpSN.NUP_2, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.INIT, PaperIMG.INIT },

      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_4UP_P_B }, // 4in1(4L) / 縦 / 枠あり / 右下→左上(左横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_4UP_P_B_DR },  // 4in1(4L) / 縦 / 枠あり / 下右→上左(下横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_4UP_P_B_LD },// 4in1(4L) / 縦 / 枠あり / 左下→右上(左横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_4UP_P_B_DL }, // 4in1(4L) / 縦 / 枠あり / 下左→上右(下横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_4UP_P },    // 4in1(4L) / 縦 / 枠なし / 右下→左上(左横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_4UP_P_DR }, // 4in1(4L) / 縦 / 枠なし / 下右→上左(下横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_4UP_P_LD },  // 4in1(4L) / 縦 / 枠なし / 左下→右上(左横)
      {NUpSN.NUP_4, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_4UP_P_DL },  // 4in1(4L) / 縦 / 枠なし / 下左→上右(下横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_4UP_L_B },// 4in1(4L) / 横 / 枠あり / 右下→左上(右横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_4UP_L_B_DR }, // 4in1(4L) / 横 / 枠あり / 下右→上左(上横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_4UP_L_B_LD }, // 4in1(4L) / 横 / 枠あり / 左下→右上(右横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_4UP_L_B_DL },// 4in1(4L) / 横 / 枠あり / 下左→上右(上横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_4UP_L },   // 4in1(4L) / 横 / 枠なし / 右下→左上(右横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_4UP_L_DR }, // 4in1(4L) / 横 / 枠なし / 下右→上左(上横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_4UP_L_LD },// 4in1(4L) / 横 / 枠なし / 左下→右上(右横)
      {NUpSN.NUP_4, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_4UP_L_DL },  // 4in1(4L) / 横 / 枠なし / 下左→上右(上横)

      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_6UP_P_B },   // 6in1(6L) / 縦 / 枠あり / 右下→左上(左横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_6UP_P_B_DR }, // 6in1(6L) / 縦 / 枠あり / 下右→上左(下横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_6UP_P_B_LD }, // 6in1(6L) / 縦 / 枠あり / 左下→右上(左横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_6UP_P_B_DL },// 6in1(6L) / 縦 / 枠あり / 下左→上右(下横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_6UP_P },    // 6in1(6L) / 縦 / 枠なし / 右下→左上(左横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_6UP_P_DR }, // 6in1(6L) / 縦 / 枠なし / 下右→上左(下横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_6UP_P_LD },  // 6in1(6L) / 縦 / 枠なし / 左下→右上(左横)
      {NUpSN.NUP_6, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_6UP_P_DL },  // 6in1(6L) / 縦 / 枠なし / 下左→上右(下横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_6UP_L_B },   // 6in1(6L) / 横 / 枠あり / 右下→左上(右横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_6UP_L_B_DR }, // 6in1(6L) / 横 / 枠あり / 下右→上左(上横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_6UP_L_B_LD }, // 6in1(6L) / 横 / 枠あり / 左下→右上(右横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_6UP_L_B_DL },// 6in1(6L) / 横 / 枠あり / 下左→上右(上横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_6UP_L },    // 6in1(6L) / 横 / 枠なし / 右下→左上(右横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_6UP_L_DR }, // 6in1(6L) / 横 / 枠なし / 下右→上左(上横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_6UP_L_LD },  // 6in1(6L) / 横 / 枠なし / 左下→右上(右横)
      {NUpSN.NUP_6, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_6UP_L_DL },  // 6in1(6L) / 横 / 枠なし / 下左→上右(上横)

      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_8UP_P_B },   // 8in1(8L) / 縦 / 枠あり / 右下→左上(左横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_8UP_P_B_DR }, // 8in1(8L) / 縦 / 枠あり / 下右→上左(下横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_8UP_P_B_LD }, // 8in1(8L) / 縦 / 枠あり / 左下→右上(左横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_8UP_P_B_DL },// 8in1(8L) / 縦 / 枠あり / 下左→上右(下横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_8UP_P },    // 8in1(8L) / 縦 / 枠なし / 右下→左上(左横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_8UP_P_DR }, // 8in1(8L) / 縦 / 枠なし / 下右→上左(下横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_8UP_P_LD },  // 8in1(8L) / 縦 / 枠なし / 左下→右上(左横)
      {NUpSN.NUP_8, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_8UP_P_DL },  // 8in1(8L) / 縦 / 枠なし / 下左→上右(下横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_8UP_L_B },   // 8in1(8L) / 横 / 枠あり / 右下→左上(右横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_8UP_L_B_DR }, // 8in1(8L) / 横 / 枠あり / 下右→上左(上横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_8UP_L_B_LD }, // 8in1(8L) / 横 / 枠あり / 左下→右上(右横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_8UP_L_B_DL },// 8in1(8L) / 横 / 枠あり / 下左→上右(上横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_8UP_L },    // 8in1(8L) / 横 / 枠なし / 右下→左上(右横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_8UP_L_DR }, // 8in1(8L) / 横 / 枠なし / 下右→上左(上横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_8UP_L_LD },  // 8in1(8L) / 横 / 枠なし / 左下→右上(右横)
      {NUpSN.NUP_8, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_8UP_L_DL },  // 8in1(8L) / 横 / 枠なし / 下左→上右(上横)

      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_9UP_P_B },   // 9in1(9L) / 縦 / 枠あり / 右下→左上(左横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_9UP_P_B_DR }, // 9in1(9L) / 縦 / 枠あり / 下右→上左(下横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_9UP_P_B_LD }, // 9in1(9L) / 縦 / 枠あり / 左下→右上(左横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_9UP_P_B_DL },// 9in1(9L) / 縦 / 枠あり / 下左→上右(下横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_9UP_P },    // 9in1(9L) / 縦 / 枠なし / 右下→左上(左横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_9UP_P_DR }, // 9in1(9L) / 縦 / 枠なし / 下右→上左(下横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_9UP_P_LD },  // 9in1(9L) / 縦 / 枠なし / 左下→右上(左横)
      {NUpSN.NUP_9, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_9UP_P_DL },  // 9in1(9L) / 縦 / 枠なし / 下左→上右(下横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_9UP_L_B },   // 9in1(9L) / 横 / 枠あり / 右下→左上(右横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_9UP_L_B_DR }, // 9in1(9L) / 横 / 枠あり / 下右→上左(上横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_9UP_L_B_LD }, // 9in1(9L) / 横 / 枠あり / 左下→右上(右横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_9UP_L_B_DL },// 9in1(9L) / 横 / 枠あり / 下左→上右(上横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_9UP_L },    // 9in1(9L) / 横 / 枠なし / 右下→左上(右横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_9UP_L_DR }, // 9in1(9L) / 横 / 枠なし / 下右→上左(上横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_9UP_L_LD },  // 9in1(9L) / 横 / 枠なし / 左下→右上(右横)
      {NUpSN.NUP_9, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_9UP_L_DL },  // 9in1(9L) / 横 / 枠なし / 下左→上右(上横)

      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_16UP_P_B },   // 16in1(16L) / 縦 / 枠あり / 右下→左上(左横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_16UP_P_B_DR }, // 16in1(16L) / 縦 / 枠あり / 下右→上左(下横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_16UP_P_B_LD }, // 16in1(16L) / 縦 / 枠あり / 左下→右上(左横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_16UP_P_B_DL},// 16in1(16L) / 縦 / 枠あり / 下左→上右(下横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_16UP_P },    // 16in1(16L) / 縦 / 枠なし / 右下→左上(左横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_16UP_P_DR }, // 16in1(16L) / 縦 / 枠なし / 下右→上左(下横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_16UP_P_LD },  // 16in1(16L) / 縦 / 枠なし / 左下→右上(左横)
      {NUpSN.NUP_16, ShOrientationSN.PORTRAIT, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_16UP_P_DL },  // 16in1(16L) / 縦 / 枠なし / 下左→上右(下横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_16UP_L_B },   // 16in1(16L) / 横 / 枠あり / 右下→左上(右横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_16UP_L_B_DR }, // 16in1(16L) / 横 / 枠あり / 下右→上左(上横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_16UP_L_B_LD }, // 16in1(16L) / 横 / 枠あり / 左下→右上(右横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.ON, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_16UP_L_B_DL },// 16in1(16L) / 横 / 枠あり / 下左→上右(上横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.RIGHT_BOTTOM, PaperIMG.IDB_MM_16UP_L },    // 16in1(16L) / 横 / 枠なし / 右下→左上(右横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_RIGHT, PaperIMG.IDB_MM_16UP_L_DR }, // 16in1(16L) / 横 / 枠なし / 下右→上左(上横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.LEFT_BOTTOM, PaperIMG.IDB_MM_16UP_L_LD },  // 16in1(16L) / 横 / 枠なし / 左下→右上(右横)
      {NUpSN.NUP_16, ShOrientationSN.LANDSCAPE, FrameBorderSN.OFF, NUpOrderSN.BOTTOM_LEFT, PaperIMG.IDB_MM_16UP_L_DL },  // 16in1(16L) / 横 / 枠なし / 下左→上右(上横)
    };
    #endregion
    #region

    // インデックス基準
    private static readonly int INDEX_MARGIN_SHIFT_IDB_MM_1UP_P = 1;
    /// <summary>
    /// These index values are positions in PAPER_IMGS_MARGIN_SHIFT_OUTPUT_PAPER: position 0 is
    /// BLANK, 1 is portrait and 2 is landscape. Reordering that list changes what these constants
    /// point to.
    /// </summary>
    private static readonly int INDEX_MARGIN_SHIFT_IDB_MM_1UP_L = 2;

    // 用紙向き
    private static List<Tuple<PaperOrientationEnum, PaperIMG>> PAPER_IMGS_MARGIN_SHIFT_OUTPUT_PAPER = new List<Tuple<PaperOrientationEnum, PaperIMG>>()
    {
      new Tuple<PaperOrientationEnum, PaperIMG>(PaperOrientationEnum.INIT, PaperIMG.BLANK),
      new Tuple<PaperOrientationEnum, PaperIMG>(PaperOrientationEnum.PORTRAIT, PaperIMG.IDB_MM_1UP_P),
      new Tuple<PaperOrientationEnum, PaperIMG>(PaperOrientationEnum.LANDSCAPE, PaperIMG.IDB_MM_1UP_L),
    };
    #endregion
    #region

    // 選択値ベースのインデックス基準
    private static readonly int INTERVAL_MARGIN_SHIFT_ORIENTATION = 3;
    /// <summary>
    /// PAPER_IMGS_MARGIN_SHIFT keeps row 0 as BLANK, then one 6-row group per shift level starting
    /// at rows 1, 7 and 13. Each group holds the portrait rows for left, right and top binding,
    /// followed by the landscape rows in the same order. That is why a level steps by 6 and an
    /// orientation steps by 3.
    /// </summary>
    private static readonly int INTERVAL_MARGIN_SHIFT = 6;

    // 余白調整画像を格納する配列
    private static Object[,] PAPER_IMGS_MARGIN_SHIFT = new Object[,]
    {
      // 固定値
      {MarginShiftSN.INIT, ShOrientationSN.INIT,          PositionSN.INIT,      PaperIMG.BLANK },
      {MarginShiftSN.MARGIN_SHIFT1, ShOrientationSN.PORTRAIT,    PositionSN.BIND_LEFT, PaperIMG.IDB_MGN_P_L_S},
      {MarginShiftSN.MARGIN_SHIFT1, ShOrientationSN.PORTRAIT,    PositionSN.BIND_RIGHT,PaperIMG.IDB_MGN_P_R_S},
      {MarginShiftSN.MARGIN_SHIFT1, ShOrientationSN.PORTRAIT,    PositionSN.BIND_TOP,  PaperIMG.IDB_MGN_P_T_S},
      {MarginShiftSN.MARGIN_SHIFT1, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_LEFT, PaperIMG.IDB_MGN_L_L_S},
      {MarginShiftSN.MARGIN_SHIFT1, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_RIGHT,PaperIMG.IDB_MGN_L_R_S},
      {MarginShiftSN.MARGIN_SHIFT1, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_TOP,  PaperIMG.IDB_MGN_L_T_S},
      {MarginShiftSN.MARGIN_SHIFT2, ShOrientationSN.PORTRAIT,    PositionSN.BIND_LEFT, PaperIMG.IDB_MGN_P_L_M},
      {MarginShiftSN.MARGIN_SHIFT2, ShOrientationSN.PORTRAIT,    PositionSN.BIND_RIGHT,PaperIMG.IDB_MGN_P_R_M},
      {MarginShiftSN.MARGIN_SHIFT2, ShOrientationSN.PORTRAIT,    PositionSN.BIND_TOP,  PaperIMG.IDB_MGN_P_T_M},
      {MarginShiftSN.MARGIN_SHIFT2, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_LEFT, PaperIMG.IDB_MGN_L_L_M},
      {MarginShiftSN.MARGIN_SHIFT2, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_RIGHT,PaperIMG.IDB_MGN_L_R_M},
      {MarginShiftSN.MARGIN_SHIFT2, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_TOP,  PaperIMG.IDB_MGN_L_T_M},
      {MarginShiftSN.MARGIN_SHIFT3, ShOrientationSN.PORTRAIT,    PositionSN.BIND_LEFT, PaperIMG.IDB_MGN_P_L_L},
      {MarginShiftSN.MARGIN_SHIFT3, ShOrientationSN.PORTRAIT,    PositionSN.BIND_RIGHT,PaperIMG.IDB_MGN_P_R_L},
      {MarginShiftSN.MARGIN_SHIFT3, ShOrientationSN.PORTRAIT,    PositionSN.BIND_TOP,  PaperIMG.IDB_MGN_P_T_L},
      {MarginShiftSN.MARGIN_SHIFT3, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_LEFT, PaperIMG.IDB_MGN_L_L_L},
      {MarginShiftSN.MARGIN_SHIFT3, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_RIGHT,PaperIMG.IDB_MGN_L_R_L},
      {MarginShiftSN.MARGIN_SHIFT3, ShOrientationSN.LANDSCAPE,   PositionSN.BIND_TOP,  PaperIMG.IDB_MGN_L_T_L},
    };
    #endregion
    #region

    // 選択値ベースのインデックス基準
    private static readonly int INTERVAL_STAPLE_ORIENTATION = 3;
    /// <summary>
    /// PAPER_IMGS_STAPLE uses the same 6-row grouping: ONE_STAPLE in rows 1 to 6 and TWO_STAPLES in
    /// rows 7 to 12. SADDLE_STITCH has a single portrait row at 13 and a landscape row at 16. BLANK
    /// rows fill 14, 15, 17 and 18 so the 3-row orientation step still lands on 16.
    /// </summary>
    private static readonly int INTERVAL_STAPLE = 6;

    // ステイプル画像を格納する配列
    private static Object[,] PAPER_IMGS_STAPLE = new Object[,]
    {
      // 固定値
      {StapleSN.INIT, ShOrientationSN.INIT, PositionSN.INIT, PaperIMG.BLANK},
      {StapleSN.ONE_STAPLE, ShOrientationSN.PORTRAIT, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_STP_1_P_T},
      {StapleSN.ONE_STAPLE, ShOrientationSN.PORTRAIT, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_STP_1_P_R},
      {StapleSN.ONE_STAPLE, ShOrientationSN.PORTRAIT, PositionSN.BIND_TOP, PaperIMG.IDB_MM_STP_1D1_P_T},
      {StapleSN.ONE_STAPLE, ShOrientationSN.LANDSCAPE, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_STP_1_L_T},
      {StapleSN.ONE_STAPLE, ShOrientationSN.LANDSCAPE, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_STP_1_L_R},
      {StapleSN.ONE_STAPLE, ShOrientationSN.LANDSCAPE, PositionSN.BIND_TOP, PaperIMG.IDB_MM_STP_1D1_L_T},
      {StapleSN.TWO_STAPLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_STP_2_P_L},
      {StapleSN.TWO_STAPLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_STP_2_P_R},
      {StapleSN.TWO_STAPLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_TOP, PaperIMG.IDB_MM_STP_2_P_T},
      {StapleSN.TWO_STAPLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_STP_2_L_L},
      {StapleSN.TWO_STAPLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_STP_2_L_R},
      {StapleSN.TWO_STAPLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_TOP, PaperIMG.IDB_MM_STP_2_L_T},
      {StapleSN.SADDLE_STITCH, ShOrientationSN.PORTRAIT, PositionSN.INIT, PaperIMG.IDB_MM_STP_P_P},
      {StapleSN.INIT, ShOrientationSN.INIT, PositionSN.INIT, PaperIMG.BLANK},
      {StapleSN.INIT, ShOrientationSN.INIT, PositionSN.INIT, PaperIMG.BLANK},
      {StapleSN.SADDLE_STITCH, ShOrientationSN.LANDSCAPE, PositionSN.INIT, PaperIMG.IDB_MM_STP_P_L},
      {StapleSN.INIT, ShOrientationSN.INIT, PositionSN.INIT, PaperIMG.BLANK},
      {StapleSN.INIT, ShOrientationSN.INIT, PositionSN.INIT, PaperIMG.BLANK},
    };
    #endregion
    #region

    // 選択値ベースのインデックス基準
    private static readonly int INTERVAL_PUNCH_ORIENTATION = 3;
    /// <summary>
    /// PAPER_IMGS_PUNCH has four 6-row groups that start at rows 1, 7, 13 and 19, for two, three,
    /// four and wide four holes. Each group is ordered as portrait left, right and top, then
    /// landscape left, right and top.
    /// </summary>
    private static readonly int INTERVAL_PUNCH = 6;

    // パンチ画像を格納する配列
    private static Object[,] PAPER_IMGS_PUNCH = new Object[,]
    {
      //固定値
      {PunchSN.INIT, ShOrientationSN.INIT, PositionSN.INIT, PaperIMG.BLANK},
      {PunchSN.TWO_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT2_P_L},
      {PunchSN.TWO_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT2_P_R},
      {PunchSN.TWO_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT2_P_T},
      {PunchSN.TWO_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT2_L_L},
      {PunchSN.TWO_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT2_L_R},
      {PunchSN.TWO_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT2_L_T},
      {PunchSN.THREE_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT3_P_L},
      {PunchSN.THREE_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT3_P_R},
      {PunchSN.THREE_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT3_P_T},
      {PunchSN.THREE_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT3_L_L},
      {PunchSN.THREE_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT3_L_R},
      {PunchSN.THREE_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT3_L_T},
      {PunchSN.FOUR_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT4_P_L} ,
      {PunchSN.FOUR_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT4_P_R},
      {PunchSN.FOUR_HOLES, ShOrientationSN.PORTRAIT, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT4_P_T},
      {PunchSN.FOUR_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT4_L_L},
      {PunchSN.FOUR_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT4_L_R},
      {PunchSN.FOUR_HOLES, ShOrientationSN.LANDSCAPE, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT4_L_T},
      {PunchSN.FOUR_HOLES_WIDE, ShOrientationSN.PORTRAIT, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT6_P_L},
      {PunchSN.FOUR_HOLES_WIDE, ShOrientationSN.PORTRAIT, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT6_P_R},
      {PunchSN.FOUR_HOLES_WIDE, ShOrientationSN.PORTRAIT, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT6_P_T},
      {PunchSN.FOUR_HOLES_WIDE, ShOrientationSN.LANDSCAPE, PositionSN.BIND_LEFT, PaperIMG.IDB_MM_PT6_L_L},
      {PunchSN.FOUR_HOLES_WIDE, ShOrientationSN.LANDSCAPE, PositionSN.BIND_RIGHT, PaperIMG.IDB_MM_PT6_L_R},
      {PunchSN.FOUR_HOLES_WIDE, ShOrientationSN.LANDSCAPE, PositionSN.BIND_TOP, PaperIMG.IDB_MM_PT6_L_T},
    };
    #endregion
    #region

    // 選択値ベースのインデックス基準
    private static readonly int INTERVAL_STAMP_ORIENTATION = 1;
    /// <summary>
    /// PAPER_IMGS_STAMP has four rows: 0 is the INIT blank, 1 is the NONE blank used for every
    /// no-stamp result, 2 is the portrait watermark and 3 the landscape watermark. Because of this,
    /// the orientation step is 1 row rather than 3.
    /// </summary>
    private static readonly int INDEX_STAMP_BLANK = 1;

    // スタンプ画像を格納する配列
    private static Object[,] PAPER_IMGS_STAMP = new Object[,]
    {
      //固定値
      {StampSN.INIT, ShOrientationSN.INIT, PaperIMG.BLANK},
      {StampSN.NONE, ShOrientationSN.INIT, PaperIMG.BLANK},
      {StampSN.WATERMARK, ShOrientationSN.PORTRAIT, PaperIMG.IDB_MM_OVERLAY_P},
      {StampSN.WATERMARK, ShOrientationSN.LANDSCAPE, PaperIMG.IDB_MM_OVERLAY_L},
    };
    #endregion

    /// <summary>
    /// OutputPaperの背景画像取得処理
    /// </summary>
    /// <param name="imageSourceList"></param>
    /// <returns></returns>
    public bool GetImageSourceListOutputPaper(ref List<ImageSource> imageSourceList)
    {
      // The 4 is the column that holds the PaperIMG in each row of PAPER_IMGS_OUTPUT_PAPER. The
      // INIT filler rows are passed along with the rest, so positions in the table stay aligned
      // with the row numbers that the N-up, booklet and scaling selectors return.
      return CreateImageSourceList<PaperIMG>(PAPER_IMGS_OUTPUT_PAPER, PAPER_DIRECTORY, 4, ref imageSourceList);
    }

    /// <summary>
    /// OutputPaperのMargenShift背景画像取得処理
    /// </summary>
    /// <param name="imageSourceList"></param>
    /// <returns></returns>
    public bool GetImageSourceListMarginShiftOutputPaper(ref List<ImageSource> imageSourceList)
    {
      // The result starts false and stays false if anything throws before the list is built.
      var isSuccess = false;
      try
      {
        // File names are collected in the list's own order, so positions 0, 1 and 2 match the
        // BLANK, portrait and landscape entries that SelectIndexMarginShiftOutputPaper counts on.
        List<string> pathList = new List<string>();

        //ファイルパス組み立て
        foreach (var enumObj in PAPER_IMGS_MARGIN_SHIFT_OUTPUT_PAPER)
        {
          PaperIMG target = enumObj.Item2;

          // GetFileName is called on the PaperIMG half of each tuple; the orientation half only
          // documents the position.
          pathList.Add(target.GetFileName());
        }

        // A new list replaces whatever the caller passed in through the ref parameter, before the
        // base method fills it.
        imageSourceList = new List<ImageSource>();
        // This uses the overload of CreateImageSourceList that takes a list of file names instead
        // of a table and a column.
        isSuccess = CreateImageSourceList(pathList, PAPER_DIRECTORY, ref imageSourceList);
        isSuccess = true;
      }
      catch (Exception ex)
      {
        // On any exception the error is passed to LogManager.Log at ERROR level and the method
        // returns false.
        LogManager.Log(ex, LogEnum.ERROR, 0);
      }
      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのMarginShift背景画像取得処理
    /// </summary>
    /// <param name="imageSourceList"></param>
    /// <returns></returns>
    public bool GetImageSourceListOutputPaperMarginShift(ref List<ImageSource> imageSourceList)
    {
      // Column 3 holds the PaperIMG in PAPER_IMGS_MARGIN_SHIFT, after the level, orientation and
      // position columns.
      return CreateImageSourceList<PaperIMG>(PAPER_IMGS_MARGIN_SHIFT, PAPER_DIRECTORY, 3, ref imageSourceList);
    }

    /// <summary>
    /// OutputPaperのStaple背景画像取得処理
    /// </summary>
    /// <param name="imageSourceList"></param>
    /// <returns></returns>
    public bool GetImageSourceListOutputPaperStaple(ref List<ImageSource> imageSourceList)
    {
      // Column 3 holds the PaperIMG in PAPER_IMGS_STAPLE, after the staple, orientation and
      // position columns.
      return CreateImageSourceList<PaperIMG>(PAPER_IMGS_STAPLE, PAPER_DIRECTORY, 3, ref imageSourceList);
    }

    /// <summary>
    /// OutputPaperのPunch背景画像取得処理
    /// </summary>
    /// <param name="imageSourceList"></param>
    /// <returns></returns>
    public bool GetImageSourceListOutputPaperPunch(ref List<ImageSource> imageSourceList)
    {
      // Column 3 holds the PaperIMG in PAPER_IMGS_PUNCH, after the punch, orientation and position
      // columns.
      return CreateImageSourceList<PaperIMG>(PAPER_IMGS_PUNCH, PAPER_DIRECTORY, 3, ref imageSourceList);
    }

    /// <summary>
    /// OutputPaperのStamp背景画像取得処理
    /// </summary>
    /// <param name="imageSourceList"></param>
    /// <returns></returns>
    public bool GetImageSourceListOutputPaperStamp(ref List<ImageSource> imageSourceList)
    {
      // PAPER_IMGS_STAMP rows have only three columns, so the PaperIMG sits at column 2.
      return CreateImageSourceList<PaperIMG>(PAPER_IMGS_STAMP, PAPER_DIRECTORY, 2, ref imageSourceList);
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// 見開き、綴じ位置、用紙向き
    /// </summary>
    /// <param name="bookletSN">見開き</param>
    /// <param name="positionSN">綴じ位置</param>
    /// <param name="shOrientationSN">ドキュメント向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaper(BookletSN bookletSN, PositionSN positionSN, ShOrientationSN shOrientationSN, out int index)
    {
      var isSuccess = false;

      // Zero is the blank row, so every early false exit leaves the preview blank.
      index = 0;

      try
      {
        // 見開きがNONEの場合はインデックスを算出しない
        if (bookletSN == BookletSN.NONE)
        {
          // With no booklet selected, the method returns false with index 0 before any row is
          // chosen.
          return false;
        }

        // 見開き
        switch (bookletSN)
        {
          case BookletSN.NONE:
            break;
          // Both booklet kinds share one image pair, chosen only by binding side and orientation.
          case BookletSN.BOOKLET_STANDARD:
          case BookletSN.FULL_IMAGE:
            {
              // 綴じ位置
              // 現行実装上のデフォルトは、端綴じ（左とじ）の画像
              switch (positionSN)
              {
                // Left binding picks row 4 and right binding picks row 5.
                case PositionSN.BIND_LEFT:
                  index = INDEX_IDB_MM_PAMPH_P_T;
                  break;
                case PositionSN.BIND_RIGHT:
                  index = INDEX_IDB_MM_PAMPH_P_R;
                  break;
                // Any other position, such as BIND_TOP or INIT, falls back to the left-binding row
                // 4.
                default:
                  index = INDEX_IDB_MM_PAMPH_P_T;
                  break;
              }
              // 用紙向き
              switch (shOrientationSN)
              {
                case ShOrientationSN.PORTRAIT:
                  break;
                case ShOrientationSN.LANDSCAPE:
                  // Landscape adds 8. For example, row 4 becomes 12 and row 5 becomes 13, and both
                  // show IDB_MM_PAMPH_L. Any orientation other than LANDSCAPE leaves the portrait
                  // row.
                  index += INTERVAL_ORIENTATION;
                  break;
              }

              // Only the two booklet kinds reach this point. Any other BookletSN value leaves the
              // switch with false and index 0.
              isSuccess = true;
              break;
            }
        }
      }
      catch (Exception ex)
      {
        // An exception is logged, and the index is reset to the blank row so the caller never gets
        // a partly computed value.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// NUp、DocSheet用紙向き、FrameBorder、NUpOrder
    /// </summary>
    /// <param name="nUpSN">NUp</param>
    /// <param name="shOrientationSN">DocSheet用紙向き</param>
    /// <param name="frameBorderSN">FrameBorder</param>
    /// <param name="nUpOrderSN">NUpOrder</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaper(NUpSN nUpSN, ShOrientationSN shOrientationSN, FrameBorderSN frameBorderSN, NUpOrderSN nUpOrderSN, out int index)
    {
      var isSuccess = false;

      // With the base of 1, the N-up offsets land exactly on block starts: for NUP_2, 1 + 16 × 2 =
      // 33.
      index = 1;  //index「0」はNONEのブランク用画像のインデックスのため、1を基準とする

      try
      {
        switch (nUpSN)
        {
          // Single-page mode goes straight to row 17 and marks success now, which skips the scan
          // below. The landscape step later turns 17 into 25.
          case NUpSN.NONE:
            // NUpがNONE
            index = INDEX_IDB_MM_1UP_P;
            isSuccess = true;
            break;
          // The multiplier for each layout is its block number. For example, NUP_4 gives 1 + 48 =
          // 49 and NUP_16 gives 1 + 112 = 113.
          case NUpSN.NUP_2:
            index += INTERVAL_NUP * 2;
            break;
          case NUpSN.NUP_4:
            index += INTERVAL_NUP * 3;
            break;
          case NUpSN.NUP_6:
            index += INTERVAL_NUP * 4;
            break;
          case NUpSN.NUP_8:
            index += INTERVAL_NUP * 5;
            break;
          case NUpSN.NUP_9:
            index += INTERVAL_NUP * 6;
            break;
          case NUpSN.NUP_16:
            index += INTERVAL_NUP * 7;
            break;
          // For an unlisted NUp value, index stays 1. The scan below then walks rows 1 to 8, whose
          // NUp column is INIT.
          default:
            // ここに来るならば、選択値設定の不備・条件分岐の誤り。
            break;
        }

        // The scan runs only when no fixed row was chosen, which means for the N-up blocks.
        if (!isSuccess)
        {
          // Only the portrait half of a block is scanned, comparing NUp, frame and order but not
          // the orientation column. Landscape is handled afterwards by the +8 step. For example,
          // NUP_4, frame OFF, BOTTOM_RIGHT, landscape: rows 49 to 53 miss, row 54 matches, and 54
          // + 8 = 62 gives IDB_MM_4UP_L_DR.
          for (int j = 0; j < INTERVAL_ORIENTATION; j++)
          {
            var getNUpSN = (NUpSN)PAPER_IMGS_OUTPUT_PAPER[index, 0];
            var getFrameBorderSN = (FrameBorderSN)PAPER_IMGS_OUTPUT_PAPER[index, 2];
            var getNUpOrderSN = (NUpOrderSN)PAPER_IMGS_OUTPUT_PAPER[index, 3];
            // For NUP_2 landscape with frame ON and TOP_BOTTOM, the match is portrait row 35,
            // whose image is INIT, and 35 + 8 = 43 holds IDB_MM_2UP_L_B. That is why the portrait
            // half keeps rows with no image.
            if (getNUpSN == nUpSN                 // NUp
              && getFrameBorderSN == frameBorderSN // FrameBorder
              && getNUpOrderSN == nUpOrderSN)     // NUpOrder
            {
              isSuccess = true;
              break;
            }
            // If nothing matches, the loop ends 8 rows past where it started and the method
            // returns false. The index is still shifted below, so callers must check the result.
            index++;
          }
        }

        // 用紙向き(DocSheet)情報による位置調整
        if (shOrientationSN == ShOrientationSN.LANDSCAPE)
        {
          // The landscape step runs whether or not a match was found, including for the
          // single-page row 17.
          index += INTERVAL_ORIENTATION;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and the index is reset to the blank row.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// PageScaling、Original設定用紙サイズ、出力用紙サイズ、用紙向き
    /// </summary>
    /// <param name="pageScalingSN">PageScaling</param>
    /// <param name="scaleOffsetAlignmentSN">Scaling位置調整</param>
    /// <param name="mediaSizeSNOriginal">Original設定用紙サイズ</param>
    /// <param name="mediaSizeSNOutput">出力先用紙サイズ</param>
    /// <param name="shOrientationSN">ドキュメント向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaper(PageScalingSN pageScalingSN, ScaleOffsetAlignmentSN scaleOffsetAlignmentSN, MediaSizeSN mediaSizeSNOriginal, MediaSizeSN mediaSizeSNOutput, ShOrientationSN shOrientationSN, out int index)
    {
      var isSuccess = false;

      // Zero is the blank row, returned on every path that ends with false.
      index = 0;

      try
      {
        switch (pageScalingSN)
        {
          // With no scaling, a preview is shown only when the output size is not SAOS and differs
          // from the original size. It then uses the fit image at row 1. When both sizes are
          // equal, the method returns false with index 0 before the orientation step.
          case PageScalingSN.NONE:
            // PageScalingがNoneのとき
            if (mediaSizeSNOutput != MediaSizeSN.SAOS && mediaSizeSNOriginal != mediaSizeSNOutput)
            {
              // 出力用紙サイズが元の用紙サイズと異なる場合
              index = INDEX_IDB_MM_FTP_P;
              isSuccess = true;
            }
            else
            {
              return isSuccess;
            }
            break;
          // Fit-to-page also uses row 1, the same image as the size-change case above.
          case PageScalingSN.FIT_APPLICATION_MEDIA_SIZE_TO_PAGE_MEDIA_SIZE:
            // PageScalingがFitPage
            index = INDEX_IDB_MM_FTP_P;
            isSuccess = true;
            break;
          // Custom scaling needs an alignment: CENTER picks row 3 and TOPLEFT picks row 2.
          case PageScalingSN.CUSTOM_SQUARE:
            // PageScalingがZOOM
            switch (scaleOffsetAlignmentSN)
            {
              case ScaleOffsetAlignmentSN.CENTER:
                // 中心から
                index = INDEX_IDB_MM_ZOOM_C_P;
                isSuccess = true;
                break;
              case ScaleOffsetAlignmentSN.TOPLEFT:
                // 左上から
                index = INDEX_IDB_MM_ZOOM_P;
                isSuccess = true;
                break;
              // Any other alignment returns false with index 0, skipping the orientation step.
              default:
                // 要素無し
                // ここに来るならば、選択値設定の不備・条件分岐の誤り。
                return isSuccess;
            }
            break;
          // Any other scaling mode returns false with index 0.
          default:
            // 未使用値、未サポート値
            // ここに来るならば、選択値設定の不備・条件分岐の誤り。
            return isSuccess;
        }

        // 用紙向き(DocSheet)情報による位置調整
        switch (shOrientationSN)
        {
          // Landscape adds 8. For example, CENTER becomes 3 + 8 = 11 (IDB_MM_ZOOM_C_L) and fit
          // becomes 9 (IDB_MM_FTP_L). Other orientation values keep the portrait row.
          case ShOrientationSN.LANDSCAPE:
            index += INTERVAL_ORIENTATION;
            break;
        }
      }
      catch (Exception ex)
      {
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// 用紙向き
    /// </summary>
    /// <param name="paperOrientationEnum">用紙向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    /// memo: 余白調整の場合は、まず、用紙向きでの画像判別を行い、その後、余白調整の位置・値から判別する。
    public bool SelectIndexMarginShiftOutputPaper(PaperOrientationEnum paperOrientationEnum, out int index)
    {
      var isSuccess = false;

      // The result counts positions in PAPER_IMGS_MARGIN_SHIFT_OUTPUT_PAPER, not rows of the other
      // tables.
      index = 0;

      try
      {
        switch (paperOrientationEnum)
        {
          // INIT returns false with index 0, the BLANK entry.
          case PaperOrientationEnum.INIT:
            return false;
          // Portrait maps to position 1 and landscape to position 2. Any other value leaves the
          // switch with false and index 0.
          case PaperOrientationEnum.PORTRAIT:
            index = INDEX_MARGIN_SHIFT_IDB_MM_1UP_P;
            isSuccess = true;
            break;
          case PaperOrientationEnum.LANDSCAPE:
            index = INDEX_MARGIN_SHIFT_IDB_MM_1UP_L;
            isSuccess = true;
            break;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and the index is reset to the BLANK entry.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// marginShiftの位置、とじ位置、ドキュメントの向き
    /// </summary>
    /// <param name="marginShiftSN">marginShift位置（enum値）</param>
    /// <param name="positionSN">とじ位置</param>
    /// <param name="shOrientationSN">ドキュメント向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaperMarginShift(MarginShiftSN marginShiftSN, PositionSN positionSN, BookletSN bookletSN, ShOrientationSN shOrientationSN, PaperOrientationEnum paperOrientationEnum, out int index, bool bookletFlag = true)
    {
      bool isSuccess = false;

      // Row 0 is the blank, so the shift levels are counted from row 1.
      index = 1;  //index「0」はNONEのブランク用画像のインデックスのため、1を基準とする

      try
      {
        // With the default bookletFlag of true, any booklet setting hides the margin image with
        // index 0. Passing false skips this check and computes the index whatever the booklet is.
        if (bookletFlag && bookletSN != BookletSN.NONE)
        {
          // 小冊子有効の場合、余白調整画像は表示しない
          index = 0;
          return isSuccess;
        }

        // The width is read from the shared UserControlModels instance, not passed in as an
        // argument.
        var userControlModels = UserControlModels.Instance;
        ShTextBoxWithCountModel textModel = null;

        // MarginShift位置値
        switch (marginShiftSN)
        {
          // NONE means no margin shift, so the result is false with the blank row.
          case MarginShiftSN.NONE:
            index = 0;
            return isSuccess;
          // The incoming level only chooses which width text box to read. The level used for the
          // lookup is worked out again from that box's value below.
          case MarginShiftSN.MARGIN_SHIFT1:
            textModel = userControlModels.MarginShiftWidth10;
            break;
          case MarginShiftSN.MARGIN_SHIFT2:
            textModel = userControlModels.MarginShiftWidth20;
            break;
          case MarginShiftSN.MARGIN_SHIFT3:
            textModel = userControlModels.MarginShiftWidth30;
            break;
          // An unlisted level returns false with index still at 1.
          default:
            return isSuccess;
        }
        double marginShiftWidth = 0;
        // If IsAllUsable rejects the model, the width stays 0 and the next check returns false
        // with the blank row.
        if (UserControlModelsManager.IsAllUsable(textModel))
        {
          marginShiftWidth = textModel.Text.ToInteger();
        }

        // A width below 1 hides the image, so the result is false with index 0.
        if (marginShiftWidth < 1)
        {
          index = 0;
          return isSuccess;
        }
        else if (marginShiftWidth < 11000)
        {
          // The width decides the level, whatever level was passed in. A width up to 10999 keeps
          // the base row 1, 11000 to 20999 moves to row 7, and 21000 or more moves to row 13. For
          // example, MARGIN_SHIFT1 with the text "25000" ends up at level 3.
          marginShiftSN = MarginShiftSN.MARGIN_SHIFT1;
        }
        else if (marginShiftWidth < 21000)
        {
          marginShiftSN = MarginShiftSN.MARGIN_SHIFT2;
          index += INTERVAL_MARGIN_SHIFT;
        }
        else
        {
          marginShiftSN = MarginShiftSN.MARGIN_SHIFT3;
          index += INTERVAL_MARGIN_SHIFT * 2;
        }

        // 画像PAPER_IMGS_MARGIN_SHIFT[index, 0]の値と一致する画像のみを使用する
        for (var i = 0; i < INTERVAL_MARGIN_SHIFT_ORIENTATION; i++)
        {
          var getMarginShiftSN = (MarginShiftSN)PAPER_IMGS_MARGIN_SHIFT[index, 0];
          var getPositionSN = (PositionSN)PAPER_IMGS_MARGIN_SHIFT[index, 2];

          if (getMarginShiftSN == marginShiftSN && getPositionSN == positionSN)
          {
            isSuccess = true;
            break;
          }
          // If the position matches none of the three rows, the loop ends 3 rows past the level
          // start and the method returns false. The orientation steps below still move the index.
          index++;
        }

        // 用紙向き(DocSheet)情報による位置調整
        if (shOrientationSN == ShOrientationSN.LANDSCAPE)
        {
          // A landscape document first moves to the landscape half of the level, 3 rows on.
          index += INTERVAL_MARGIN_SHIFT_ORIENTATION;
        }

        // 用紙向きによる位置調整
        if (paperOrientationEnum == PaperOrientationEnum.PORTRAIT && shOrientationSN == ShOrientationSN.LANDSCAPE)
        {
          index -= INTERVAL_MARGIN_SHIFT_ORIENTATION;
        }
        else if (paperOrientationEnum == PaperOrientationEnum.LANDSCAPE && shOrientationSN == ShOrientationSN.PORTRAIT)
        {
          // A landscape sheet with a portrait document is moved to the landscape half here,
          // because the document step above did not apply.
          index += INTERVAL_MARGIN_SHIFT_ORIENTATION;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and the index is reset to the blank row.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// ステープル位置、とじる位置、シートの向き
    /// </summary>
    /// <param name="stapleSN">ステープル位置</param>
    /// <param name="positionSN">とじる位置</param>
    /// <param name="shOrientationSN">ドキュメント向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaperStaple(StapleSN stapleSN, PositionSN positionSN, BookletSN bookletSN, ShOrientationSN shOrientationSN, PaperOrientationEnum paperOrientationEnum, out int index)
    {
      var isSuccess = false;

      index = 1;  //index「0」はNONEのブランク用画像のインデックスのため、1を基準とする

      try
      {
        // ステープル位置
        switch (stapleSN)
        {
          // No staple returns false with the blank row.
          case StapleSN.NONE:
            index = 0;
            return isSuccess;
          // One staple uses the block at row 1. Like two staples, it is hidden when any booklet is
          // set.
          case StapleSN.ONE_STAPLE:
            // 小冊子有効の場合、表示しない
            if (bookletSN != BookletSN.NONE)
            {
              index = 0;
              return isSuccess;
            }
            break;
          case StapleSN.TWO_STAPLES:
            // 小冊子有効の場合、表示しない
            if (bookletSN != BookletSN.NONE)
            {
              index = 0;
              return isSuccess;
            }
            // Two staples move to the block at row 7 (1 + 6).
            index += INTERVAL_STAPLE;
            break;
          // Saddle stitch goes straight to row 13 (1 + 12) and marks success now, so the position
          // scan is skipped. Its row carries position INIT, and it is shown even when a booklet is
          // set.
          case StapleSN.SADDLE_STITCH:
            index += INTERVAL_STAPLE * 2;
            isSuccess = true;
            break;
          // An unlisted staple value returns false with index 1 and no orientation step.
          default:
            return isSuccess;
        }

        // 画像PAPER_IMGS_STAPLE[index, 0]の値と一致する画像のみを使用する
        if (!isSuccess)
        {
          // The three portrait rows of the block are scanned for the binding position. For
          // example, TWO_STAPLES with BIND_RIGHT checks row 7, then matches row 8.
          for (var i = 0; i < INTERVAL_STAPLE_ORIENTATION; i++)
          {
            var getStapleSN = (StapleSN)PAPER_IMGS_STAPLE[index, 0];
            var getPositionSN = (PositionSN)PAPER_IMGS_STAPLE[index, 2];

            if (getStapleSN == stapleSN && getPositionSN == positionSN)
            {
              isSuccess = true;
              break;
            }
            // If no position matches, the loop ends 3 rows past the block start and the method
            // returns false, but the orientation steps below still run.
            index++;
          }
        }

        // 用紙向きによる位置調整
        if (paperOrientationEnum == PaperOrientationEnum.PORTRAIT && shOrientationSN == ShOrientationSN.LANDSCAPE)
        {
          // The paper step and the document step together follow the paper orientation. Portrait
          // paper with a landscape document gives −3 + 3 = 0, so the index stays on the portrait
          // row. For example, a saddle stitch with a landscape document on portrait paper stays at
          // 13.
          index -= INTERVAL_STAPLE_ORIENTATION;
        }
        else if (paperOrientationEnum == PaperOrientationEnum.LANDSCAPE && shOrientationSN == ShOrientationSN.PORTRAIT)
        {
          // Landscape paper with a portrait document adds 3. For example, TWO_STAPLES, BIND_RIGHT
          // goes from 8 to 11 (IDB_MM_STP_2_L_R), and a saddle stitch goes from 13 to 16.
          index += INTERVAL_STAPLE_ORIENTATION;
        }

        // 用紙向き(DocSheet)情報による位置調整
        if (shOrientationSN == ShOrientationSN.LANDSCAPE)
        {
          // A landscape document adds 3. With landscape paper this is the only step, so row 8
          // becomes 11.
          index += INTERVAL_STAPLE_ORIENTATION;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and the index is reset to the blank row.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// パンチ位置、とじる位置、シートの向き
    /// </summary>
    /// <param name="punchSN">パンチ位置</param>
    /// <param name="positionSN">とじる位置</param>
    /// <param name="shOrientationSN">ドキュメント向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaperPunch(PunchSN punchSN, PositionSN positionSN, BookletSN bookletSN, ShOrientationSN shOrientationSN, PaperOrientationEnum paperOrientationEnum, out int index)
    {
      var isSuccess = false;

      index = 1;  //index「0」はNONEのブランク用画像のインデックスのため、1を基準とする

      try
      {
        // 小冊子有効の場合、表示しない
        if (bookletSN != BookletSN.NONE)
        {
          // Any booklet setting hides punch holes: the result is false with the blank row, before
          // the punch value is read.
          index = 0;
          return isSuccess;
        }

        // パンチ位置
        switch (punchSN)
        {
          // No punch returns false with the blank row.
          case PunchSN.NONE:
            index = 0;
            return isSuccess;
          case PunchSN.THREE_HOLES:
            // Three holes start at row 7 (1 + 6). The goto then runs the shared scan under
            // TWO_HOLES rather than falling into the next case.
            index += INTERVAL_PUNCH;
            goto case PunchSN.TWO_HOLES;// fall-through
          case PunchSN.FOUR_HOLES:
            // Four holes start at row 13 (1 + 12) and also jump to the shared scan.
            index += INTERVAL_PUNCH * 2;
            goto case PunchSN.TWO_HOLES;// fall-through
          case PunchSN.FOUR_HOLES_WIDE:
            // Wide four holes start at row 19 (1 + 18) and also jump to the shared scan.
            index += INTERVAL_PUNCH * 3;
            goto case PunchSN.TWO_HOLES;// fall-through
          // Two holes use the base row 1. Every punch type reaches this scan with index set to its
          // block start.
          case PunchSN.TWO_HOLES:

            // 画像PAPER_IMGS_PUNCH[index, 0]の値と一致する画像のみを使用する
            for (var i = 0; i < INTERVAL_PUNCH_ORIENTATION; i++)
            {
              var getPunchSN = (PunchSN)PAPER_IMGS_PUNCH[index, 0];
              var getPositionSN = (PositionSN)PAPER_IMGS_PUNCH[index, 2];

              if (getPunchSN == punchSN && getPositionSN == positionSN)
              {
                isSuccess = true;
                break;
              }
              // If no position matches, the loop ends 3 rows past the block start and the method
              // returns false, but the orientation steps below still run.
              index++;
            }

            // 用紙向き(DocSheet)情報による位置調整
            if (shOrientationSN == ShOrientationSN.LANDSCAPE)
            {
              // A landscape document moves 3 rows to the landscape half. The paper steps below
              // cancel or repeat this, so the final half follows the paper orientation.
              index += INTERVAL_PUNCH_ORIENTATION;
            }

            // 用紙向きによる位置調整
            if (paperOrientationEnum == PaperOrientationEnum.PORTRAIT && shOrientationSN == ShOrientationSN.LANDSCAPE)
            {
              // Portrait paper with a landscape document returns to the portrait row, since −3
              // undoes the +3 above.
              index -= INTERVAL_PUNCH_ORIENTATION;
            }
            else if (paperOrientationEnum == PaperOrientationEnum.LANDSCAPE && shOrientationSN == ShOrientationSN.PORTRAIT)
            {
              // Landscape paper with a portrait document adds 3. For example, wide four holes with
              // left binding goes from 19 to 22 (IDB_MM_PT6_L_L).
              index += INTERVAL_PUNCH_ORIENTATION;
            }

            break;
          // An unlisted punch value leaves the switch with false and index 1.
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and the index is reset to the blank row.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }

      return isSuccess;
    }

    /// <summary>
    /// OutputPaperのインデックス算出
    /// スタンプ
    /// </summary>
    /// <param name="stampSN">スタンプ</param>
    /// <param name="pageWatermarkIndex">スタンプ文言</param>
    /// <param name="shOrientationSN">用紙向き</param>
    /// <param name="index">インデックス</param>
    /// <returns></returns>
    public bool SelectIndexOutputPaperStamp(StampSN stampSN, string pageWatermarkIndex, ShOrientationSN shOrientationSN, PaperOrientationEnum paperOrientationEnum, out int index)
    {
      var isSuccess = false;

      // The scan below starts from row 0 and counts up from this value.
      index = 0;

      try
      {
        // スタンプ文言が設定されていない場合はブランク画像
        if (string.IsNullOrWhiteSpace(pageWatermarkIndex) || pageWatermarkIndex.Int(0) == 0)
        {
          index = INDEX_STAMP_BLANK;
          isSuccess = true;
          return isSuccess;
        }
        // スタンプ
        switch (stampSN)
        {
          // A NONE stamp is a success that shows the blank row 1, not a failure.
          case StampSN.NONE:
            // スタンプがNONE
            index = INDEX_STAMP_BLANK;
            isSuccess = true;
            break;
          case StampSN.WATERMARK:
            // The scan walks every row from 0 and matches both stamp and document orientation. A
            // portrait document stops at row 2 and a landscape document at row 3. If nothing
            // matches, index ends at 4 and the result is false.
            for (var i = 0; i < PAPER_IMGS_STAMP.GetLength(0); i++)
            {
              // スタンプがWaterMark
              var getStampSN = (StampSN)PAPER_IMGS_STAMP[index, 0];
              var getShOrientationSN = (ShOrientationSN)PAPER_IMGS_STAMP[index, 1];
              if (getStampSN == stampSN && getShOrientationSN == shOrientationSN)
              {
                isSuccess = true;
                break;
              }
              // The index itself is the row being read, since it started at 0, and the loop
              // counter only limits how many rows are checked.
              index++;
            }

            // 用紙向きによる位置調整
            if (paperOrientationEnum == PaperOrientationEnum.PORTRAIT && shOrientationSN == ShOrientationSN.LANDSCAPE)
            {
              // The paper orientation wins: a landscape document on portrait paper moves from row
              // 3 back to row 2 (IDB_MM_OVERLAY_P).
              index -= INTERVAL_STAMP_ORIENTATION;
            }
            else if (paperOrientationEnum == PaperOrientationEnum.LANDSCAPE && shOrientationSN == ShOrientationSN.PORTRAIT)
            {
              // A portrait document on landscape paper moves from row 2 to row 3
              // (IDB_MM_OVERLAY_L).
              index += INTERVAL_STAMP_ORIENTATION;
            }

            break;
          // Any other stamp value, such as INIT, returns false with index 0, the INIT blank row.
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and the index is reset to row 0.
        LogManager.Log(ex, LogEnum.ERROR, 0);
        index = 0;
      }
      return isSuccess;
    }
  }
}
