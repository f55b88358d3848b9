/*
 * Produces the two preview images of the margin-shift dialog: the output paper alone, and the
 * output paper with the margin shift applied. Init first loads both image lists from
 * ImageManagerPaper into the private list fields and selects the current images only if both lists
 * loaded. The two list requests are joined with &&, so the margin-shift list is never requested
 * when the output paper list fails. DisplayUpdate selects both images again from the current
 * combo-box selections and then raises change notifications for MimicOutputPaper and
 * MimicOutputPaperMarginShift. Selection runs in a fixed order: orientation and booklet are read,
 * the output paper step yields a PaperOrientationEnum, and the margin-shift image is chosen with
 * that same value only if that step succeeds.
 */
using System.Collections.Generic;
using System.Windows.Media;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using static CalraTec.V4Driver.Common.Constants.PaperOrientationEnum;
using static CalraTec.V4Driver.Common.Constants.ViewModelPropertyName;
using static CalraTec.V4Driver.Common.Managers.ImageManagerPaper;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 部分ビューモデル（印刷設定ダイアログ(MarginShift)用）
    /// </summary>
    class MarginShiftPreviewAreaViewModel : AreaViewModelBase<MarginShiftPreviewAreaViewModel>
    {
        /// <summary>
        /// 出力用紙
        /// </summary>
        private ImageSource _MimicOutputPaper;

        /// <summary>
        /// 出力用紙（余白シフト用）
        /// </summary>
        private ImageSource _MimicOutputPaperMarginShift;

        /// <summary>
        /// 出力用紙リスト
        /// </summary>
        private List<ImageSource> _ImageSourceListOutputPaper = new List<ImageSource>();

        /// <summary>
        /// 出力用紙リスト（余白シフト用）
        /// </summary>
        private List<ImageSource> _ImageSourceListOutputPaperMarginShift = new List<ImageSource>();

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="parentEvent">親ウィンドウイベント</param>
        /// <param name="displayUpdateEvent">表示更新用イベント</param>
        /// <param name="rootEvent">ルートダイアログイベント</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // 親クラスのInitを呼ぶ
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // 画像取得
            if (GetImageSourceListsPaper())
            {
                // 出力用紙設定
                SetPaperOutputPaper();
            }
        }

        /// <summary>
        /// 出力用紙プロパティ
        /// </summary>
        public ImageSource MimicOutputPaper
        { get { return _MimicOutputPaper; } }

        /// <summary>
        /// 出力用紙プロパティ（余白シフト用）
        /// </summary>
        public ImageSource MimicOutputPaperMarginShift
        { get { return _MimicOutputPaperMarginShift; } }

        /// <summary>
        /// 表示更新処理
        /// </summary>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 出力用紙設定
            SetPaperOutputPaper();
            // プロパティ変更通知
            SetPropertyChanged();
        }

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // 親クラスのSetPropertyChanged呼出
            base.SetPropertyChanged();

            // プロパティ変更通知
            SendPropertyChanged(new string[]
            {
                MIMIC_OUTPUT_PAPER,
                MIMIC_OUTPUT_PAPER_MARGIN_SHIFT
            });
        }

        /// <summary>
        /// 画像ソースリスト取得（用紙）
        /// </summary>
        private bool GetImageSourceListsPaper()
        {
            // 戻り値
            var result = false;

            // 画像管理クラスインスタンス
            var iManager = ImageManagerPaper.Instance;

            // 画像ソース（用紙）リスト取得
            if (iManager.GetImageSourceListMarginShiftOutputPaper(ref _ImageSourceListOutputPaper)
                    && iManager.GetImageSourceListOutputPaperMarginShift(ref _ImageSourceListOutputPaperMarginShift))
            {
                // 戻り値
                result = true;
            }

            // 戻り値
            return result;
        }

        /// <summary>
        /// 印刷の向き取得
        /// </summary>
        private bool GetOrientationModel(out ShOrientationSN shOrientationSN)
        {
            // 戻り値
            var result = false;
            // PORTRAIT is the fallback when the Orientation model is unusable, and the method
            // still returns true in that case, so false only means an exception was logged.
            shOrientationSN = ShOrientationSN.PORTRAIT;

            try
            {
                // コントロールモデル取得
                var shComboBoxModel = UserControlModels.Instance.Orientation;

                // 指定モデルにコントロールデータなし判定
                if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
                {
                    // The selected item's Id is mapped to ShOrientationSN, and the reversed
                    // orientations are folded into their plain forms. For example,
                    // REVERSE_LANDSCAPE is returned as LANDSCAPE, while any other value passes
                    // through unchanged.
                    var itemSource = shComboBoxModel.SelectedItemSource;
                    shOrientationSN = ShOrientationSNExt.GetEnum(itemSource.Id);
                    switch (shOrientationSN)
                    {
                        case ShOrientationSN.REVERSE_PORTRAIT:
                            // 縦
                            shOrientationSN = ShOrientationSN.PORTRAIT;
                            break;
                        case ShOrientationSN.REVERSE_LANDSCAPE:
                            // 横
                            shOrientationSN = ShOrientationSN.LANDSCAPE;
                            break;
                    }
                }

                // 戻り値
                result = true;
            }
            catch (System.Exception e)
            {
                // The exception is logged rather than rethrown, so the caller receives false, and
                // shOrientationSN keeps the value it was last given.
                LogManager.Log(e);
            }

            // 戻り値
            return result;
        }

        /// <summary>
        /// 出力用紙設定
        /// </summary>
        private bool SetPaperOutputPaper()
        {
            // 戻り値
            var result = false;

            // 印刷の向き取得
            ShOrientationSN shOrientationSN;
            // The return value is not checked; this works because GetOrientationModel always
            // assigns its out value, starting with PORTRAIT.
            GetOrientationModel(out shOrientationSN);
            // 製本取得
            BookletSN bookletSN = BookletSN.NONE;
            // Booklet falls back to NONE when its combo box is unusable, and the same value feeds
            // both the paper orientation lookup and the margin-shift image lookup.
            var shComboBoxModel = UserControlModels.Instance.Booklet;
            if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
            {
                var itemSource = shComboBoxModel.SelectedItemSource;
                bookletSN = BookletSNExt.GetEnum(itemSource.Id);
            }
            // 出力用紙取得
            var paperOrientationEnum = PaperOrientationEnum.INIT;
            // The margin-shift image depends on the PaperOrientationEnum produced here, so it is
            // updated only when the output paper step succeeds; after a failure both images keep
            // their previous values.
            if (SetPaperOutputPaper(shOrientationSN, bookletSN, out paperOrientationEnum))
            {
                // 出力用紙設定（余白シフト用）
                SetPaperOutputPaperMarginShift(shOrientationSN, bookletSN, paperOrientationEnum);

                // 戻り値
                result = true;
            }

            // 戻り値
            return result;
        }

        /// <summary>
        /// 出力用紙設定
        /// </summary>
        /// <param name="shOrientationSN">印刷の向き</param>
        /// <param name="bookletSN">製本</param>
        /// <param name="paperOrientationEnum">方向モデル</param>
        private bool SetPaperOutputPaper(
                ShOrientationSN shOrientationSN,
                BookletSN bookletSN,
                out PaperOrientationEnum paperOrientationEnum)
        {
            // 戻り値
            var result = false;
            // INIT is assigned first so that the out parameter is set even when an exception skips
            // the orientation lookup.
            paperOrientationEnum = PaperOrientationEnum.INIT;

            try
            {
                // 選択インデックス
                var selectIndex = 0;

                // ユーザーコントロールデータ
                var userControlModels = UserControlModels.Instance;

                // 画像管理クラス
                var iManagerPaper = ImageManagerPaper.Instance;

                // Nアップ取得
                var nUpSN = NUpSN.NONE;
                // N-up falls back to NONE when unusable. N-up, orientation and booklet are then
                // combined, with nUpFlag false, into a PaperOrientationEnum, which
                // ImageManagerPaper turns into an index into the output paper list loaded in Init.
                var shComboBoxModel = userControlModels.NUp;
                if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
                {
                    var itemSource = shComboBoxModel.SelectedItemSource;
                    nUpSN = NUpSNExt.GetEnum(itemSource.Id);
                }

                // 方向モデル取得
                PaperOrientationEnumExt.GetPaperOriantation(nUpSN, shOrientationSN, bookletSN, out paperOrientationEnum, nUpFlag: false);

                // 出力用紙選択（余白シフト用）
                iManagerPaper.SelectIndexMarginShiftOutputPaper(paperOrientationEnum, out selectIndex);

                // ソース取得
                _MimicOutputPaper = _ImageSourceListOutputPaper[selectIndex];

                // 戻り値
                result = true;
            }
            catch (System.Exception e)
            {
                // Any exception here, including an index beyond the loaded list, is logged, and
                // the method returns false with _MimicOutputPaper unchanged.
                LogManager.Log(e);
            }

            // 戻り値
            return result;
        }

        /// <summary>
        /// 出力用紙設定（余白シフト用）
        /// </summary>
        /// <param name="shOrientationSN">印刷の向き指定</param>
        /// <param name="bookletSN">製本指定</param>
        /// <param name="paperOrientationEnum">PAPER_PORTRAIT ： 紙縦、PAPER_LANDSCAPE ： 紙横</param>
        private bool SetPaperOutputPaperMarginShift(
                ShOrientationSN shOrientationSN,
                BookletSN bookletSN,
                PaperOrientationEnum paperOrientationEnum)
        {
            // 戻り値
            var result = false;

            // The result reports only whether ImageManagerPaper found an index. The image is still
            // read from the list at whatever selectIndex holds after that call, whether or not it
            // succeeded.
            try
            {
                // 選択インデックス
                var selectIndex = 0;

                // ユーザーコントロールデータ
                var userControlModels = UserControlModels.Instance;

                // 余白シフト取得
                var marginShiftSN = MarginShiftSN.NONE;
                // Margin shift falls back to NONE and position to BIND_LEFT when their combo boxes
                // are unusable. Both feed the index lookup together with booklet, orientation and
                // paper orientation, with bookletFlag false.
                var shComboBoxModel = userControlModels.MarginShift;
                if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
                {
                    var itemSource = shComboBoxModel.SelectedItemSource;
                    marginShiftSN = MarginShiftSNExt.GetEnum(itemSource.Id);
                }

                // 余白シフト位置調整位置取得
                var positionSN = PositionSN.BIND_LEFT;
                shComboBoxModel = userControlModels.MarginShiftPosition;
                if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
                {
                    var itemSource = shComboBoxModel.SelectedItemSource;
                    positionSN = PositionSNExt.GetEnum(itemSource.Id);
                }

                // 余白シフト位置調整の画像を取得する。
                if (ImageManagerPaper.Instance.SelectIndexOutputPaperMarginShift(
                        marginShiftSN,
                        positionSN,
                        bookletSN,
                        shOrientationSN,
                        paperOrientationEnum,
                        out selectIndex, bookletFlag: false))
                {
                    // 戻り値
                    result = true;
                }

                // ソース取得
                _MimicOutputPaperMarginShift = _ImageSourceListOutputPaperMarginShift[selectIndex];
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and yield false, leaving the previous margin-shift image
                // in place.
                LogManager.Log(e);
            }

            // 戻り値
            return result;
        }
    }
}
