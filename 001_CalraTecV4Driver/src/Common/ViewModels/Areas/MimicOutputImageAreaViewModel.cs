/*
 * Picks which paper image and which option-icon images a print-settings preview shows, based on
 * the current selections in the shared UserControlModels singleton. Init fetches eleven image
 * lists from the ImageManagerPaper and ImageManagerPaperIcon singletons into private working
 * lists. DisplayUpdate then recomputes the selected image for each list and raises change
 * notifications for the getter-only properties. Each Set method reads one or more controls, asks a
 * manager for a list index, and stores the list entry at that index; when a control is not usable,
 * it uses a fixed enum default instead. The base paper image is resolved first, because the paper
 * orientation it computes feeds the margin-shift, staple, punch and stamp lookups. Each step logs
 * and swallows its exceptions, so a failing step leaves its previous image in place.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;
using System.Collections.Generic;
using System.Windows.Media;
using ShButtonWithCheckBoxModelExt = CalraTec.V4Driver.Common.Models.Controls.ShButtonWithCheckBoxModelExt;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
	#region クラス
	/// <summary>
	/// ①用紙出力 ViewModelクラス(再利用)
	/// </summary>
	internal class MimicOutputImageAreaViewModel :
		AreaViewModelBase<MimicOutputImageAreaViewModel>
	{
		#region プライベート定数
		#endregion

		#region プライベート変数
		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListOutputPaper = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListOutputPaperMarginShift = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListOutputPaperStaple = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListOutputPaperPunch = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListOutputPaperStamp = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListCollate = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListColorMode = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListDuplex = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListOffset = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListDocumentFiling = new List<ImageSource>();

		/// <summary>
		/// ImageSourceリスト(作業用）
		/// </summary>
		private List<ImageSource> _ImageSourceListAuthentication = new List<ImageSource>();

		/// <summary>
		/// ミミック:出力用紙
		/// </summary>
		private ImageSource _MimicOutputPaper = default;

		/// <summary>
		/// ミミック:出力用紙見開き
		/// </summary>
		private ImageSource _MimicOutputPaperMarginShift = default;

		/// <summary>
		/// ミミック:出力用紙ステープル
		/// </summary>
		private ImageSource _MimicOutputPaperStaple = default;

		/// <summary>
		/// ミミック:出力用紙パンチ
		/// </summary>
		private ImageSource _MimicOutputPaperPunch = default;

		/// <summary>
		/// ミミック:出力用紙スタンプ
		/// </summary>
		private ImageSource _MimicOutputPaperStamp = default;

		/// <summary>
		/// ミミック:オプションアイコン丁合
		/// </summary>
		private ImageSource _MimicIconCollate = default;

		/// <summary>
		/// ミミック:オプションアイコンカラーモード
		/// </summary>
		private ImageSource _MimicIconColorMode = default;

		/// <summary>
		/// ミミック:オプションアイコンDuplex
		/// </summary>
		private ImageSource _MimicIconDuplex = default;

		/// <summary>
		/// ミミック:オプションアイコンオフセット
		/// </summary>
		private ImageSource _MimicIconOffset = default;

		/// <summary>
		/// ミミック:オプションアイコン文書管理
		/// </summary>
		private ImageSource _MimicIconDocumentFiling = default;

		/// <summary>
		/// ミミック:オプションアイコン認証
		/// </summary>
		private ImageSource _MimicIconAuthentication = default;
		#endregion

		#region プロパティ
		/// <summary>
		/// ミミック:出力用紙  [Get]
		/// </summary>
		public ImageSource MimicOutputPaper
		{
			// The backing field starts as null and is only assigned inside SetPaperOutputPaper, so
			// this getter returns null until a paper lookup has run without throwing. Listeners
			// learn of a new value only through the notification sent in SetPropertyChanged.
			get { return _MimicOutputPaper; }
		}

		/// <summary>
		/// ミミック:出力用紙見開き  [Get]
		/// </summary>
		public ImageSource MimicOutputPaperMarginShift
		{
			// Margin-shift overlay. It is chosen from the margin-shift working list using the
			// paper orientation computed for the base paper image, so it is refreshed only after a
			// successful base paper lookup.
			get { return _MimicOutputPaperMarginShift; }
		}

		/// <summary>
		/// ミミック:出力用紙ステープル  [Get]
		/// </summary>
		public ImageSource MimicOutputPaperStaple
		{
			// Staple overlay. It follows the same rule as the margin-shift image: it is refreshed
			// only when the base paper lookup succeeds, and otherwise it keeps its last value.
			get { return _MimicOutputPaperStaple; }
		}

		/// <summary>
		/// ミミック:出力用紙パンチ  [Get]
		/// </summary>
		public ImageSource MimicOutputPaperPunch
		{
			// Punch overlay. It is refreshed under the same condition as the staple image, using
			// the punch and punch-position controls.
			get { return _MimicOutputPaperPunch; }
		}

		/// <summary>
		/// ミミック:出力用紙スタンプ  [Get]
		/// </summary>
		public ImageSource MimicOutputPaperStamp
		{
			// Stamp overlay. When the manager cannot resolve an index, this shows entry 0 of the
			// stamp working list.
			get { return _MimicOutputPaperStamp; }
		}

		/// <summary>
		/// ミミック:オプションアイコン丁合  [Get]
		/// </summary>
		public ImageSource MimicIconCollate
		{
			// Option icons are independent of the paper lookups. Each one falls back to entry 0 of
			// its own working list when the manager reports no match.
			get { return _MimicIconCollate; }
		}

		/// <summary>
		/// ミミック:オプションアイコンカラーモード  [Get]
		/// </summary>
		public ImageSource MimicIconColorMode
		{
			// Set from the color-mode control, with MONOCHROME as the value used when that control
			// is not usable.
			get { return _MimicIconColorMode; }
		}

		/// <summary>
		/// ミミック:オプションアイコンDuplex  [Get]
		/// </summary>
		public ImageSource MimicIconDuplex
		{
			// Set from both the two-sided printing control and the booklet control, so changing
			// the booklet setting can change this icon.
			get { return _MimicIconDuplex; }
		}

		/// <summary>
		/// ミミック:オプションアイコンオフセット  [Get]
		/// </summary>
		public ImageSource MimicIconOffset
		{
			// Set from the offset control, with OFFSET_OFF as the default.
			get { return _MimicIconOffset; }
		}

		/// <summary>
		/// ミミック:オプションアイコン文書管理  [Get]
		/// </summary>
		public ImageSource MimicIconDocumentFiling
		{
			// Set from the document-filing combo box together with the print-release check box
			// state.
			get { return _MimicIconDocumentFiling; }
		}

		/// <summary>
		/// ミミック:オプションアイコン認証  [Get]
		/// </summary>
		public ImageSource MimicIconAuthentication
		{
			// Set from the authentication control, with NONE as the default.
			get { return _MimicIconAuthentication; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 初期化処理（実行時に呼ばれる）
		/// </summary>
		/// <param name="parentEvent">親のイベント</param>
		/// <param name="displayUpdateEvent">表示更新イベント</param>
		/// <param name="rootEvent">ルートイベント</param>
		public override void Init(
			DelegateEvent parentEvent,
			DelegateEvent displayUpdateEvent = null,
			DelegateEvent rootEvent = null)
		{
			base.Init(
				parentEvent,
				displayUpdateEvent,
				rootEvent);

			// Paper images are chosen only when all five paper lists were fetched successfully,
			// because the Set methods index directly into those lists. Init itself raises no
			// property notifications here.
			bool isUpdatePaper = GetImageSourceListsPaper();
			if (isUpdatePaper)
			{
				SetPaperOutputPaper();
			}
			// The icon lists are handled on their own, so a failed paper-list fetch does not stop
			// icon selection, and a failed icon-list fetch does not undo the paper selection.
			bool isUpdateIcon = GetImageSourceListsIcon();
			if (isUpdateIcon)
			{
				SetIcon();
			}
		}

		/// <summary>
		/// 表示更新処理（主に切替で呼ばれる）
		/// </summary>
		/// <param name="callerEnum">呼び出し元</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
		{
			// 紙サイズ更新
			SetPaperOutputPaper();

			// アイコン更新
			SetIcon();

			// The notification comes after both refresh steps so that listeners read the new
			// images. callerEnum is not consulted, so every caller gets the same full refresh. The
			// refresh runs even when Init skipped a Set step.
			SetPropertyChanged();
		}

		/// <summary>
		/// プロパティ変更通知
		/// </summary>
		protected override void SetPropertyChanged()
		{
			// Base notifications go first. The eleven names that follow map one-to-one onto this
			// class's public image properties.
			base.SetPropertyChanged();
			SendPropertyChanged(
				ViewModelPropertyName.MIMIC_OUTPUT_PAPER,
				ViewModelPropertyName.MIMIC_OUTPUT_PAPER_MARGIN_SHIFT,
				ViewModelPropertyName.MIMIC_OUTPUT_PAPER_STAPLE,
				ViewModelPropertyName.MIMIC_OUTPUT_PAPER_PUNCH,
				ViewModelPropertyName.MIMIC_OUTPUT_PAPER_STAMP,
				ViewModelPropertyName.MIMIC_ICON_COLLATE,
				ViewModelPropertyName.MIMIC_ICON_COLOR_MODE,
				ViewModelPropertyName.MIMIC_ICON_DUPLEX,
				ViewModelPropertyName.MIMIC_ICON_OFFSET,
				ViewModelPropertyName.MIMIC_ICON_DOCUMENT_FILING,
				ViewModelPropertyName.MIMIC_ICON_AUTHENTICATION);
		}

		/// <summary>
		/// ImageSourceリスト取得（作業用用紙）
		/// </summary>
		private bool GetImageSourceListsPaper()
		{
			// The fetches are chained with &&, so once one manager call returns false, the
			// remaining lists are not requested and keep whatever they held. Each list is passed
			// by ref, so the manager may replace the list instance itself.
			bool result = false;

			// 管理クラスインスタンス取得
			ImageManagerPaper imageManagerPaper = ImageManagerPaper.Instance;

			if (imageManagerPaper.GetImageSourceListOutputPaper(ref _ImageSourceListOutputPaper)
				&& imageManagerPaper.GetImageSourceListOutputPaperMarginShift(ref _ImageSourceListOutputPaperMarginShift)
				&& imageManagerPaper.GetImageSourceListOutputPaperStaple(ref _ImageSourceListOutputPaperStaple)
				&& imageManagerPaper.GetImageSourceListOutputPaperPunch(ref _ImageSourceListOutputPaperPunch)
				&& imageManagerPaper.GetImageSourceListOutputPaperStamp(ref _ImageSourceListOutputPaperStamp))
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// ImageSourceリスト取得（作業用アイコン）
		/// </summary>
		private bool GetImageSourceListsIcon()
		{
			// Six icon lists are fetched under the same short-circuit rule as the paper lists. The
			// result is true only if every call succeeded.
			bool result = false;

			// 管理クラスインスタンス取得
			ImageManagerPaperIcon imageManagerPaperIcon = ImageManagerPaperIcon.Instance;

			if (imageManagerPaperIcon.GetImageSourceListCollate(ref _ImageSourceListCollate)
				&& imageManagerPaperIcon.GetImageSourceListColorMode(ref _ImageSourceListColorMode)
				&& imageManagerPaperIcon.GetImageSourceListDuplex(ref _ImageSourceListDuplex)
				&& imageManagerPaperIcon.GetImageSourceListOffset(ref _ImageSourceListOffset)
				&& imageManagerPaperIcon.GetImageSourceListDocumentFiling(ref _ImageSourceListDocumentFiling)
				&& imageManagerPaperIcon.GetImageSourceListAuthentication(ref _ImageSourceListAuthentication))
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// 向きコントロールの情報を取得する
		/// </summary>
		/// <param name="shOrientationSN">向きSN情報(出力向き)</param>
		/// <returns>取得に成功:true 取得に失敗:false</returns>
		private bool GetOrientationModel(
			out ShOrientationSN shOrientationSN)
		{
			bool result = false;
			// PORTRAIT is the value the caller receives when the orientation control is not
			// usable, or when an exception occurs before the selection is read.
			shOrientationSN = ShOrientationSN.PORTRAIT;

			try
			{
				// 用紙向きモデル取得
				ShComboBoxModel shComboBoxModelShOrientation =
					SingletonModelBase<UserControlModels>.Instance.Orientation;

				// When the control is not usable, this block is skipped and the method still
				// returns true with PORTRAIT.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelShOrientation))
				{
					ItemSource itemSourceShOrientation =
						shComboBoxModelShOrientation.SelectedItemSource;
					shOrientationSN = ShOrientationSNExt.GetEnum(itemSourceShOrientation.Id);

					// Reverse orientations are collapsed onto their plain forms; for example, a
					// selected REVERSE_LANDSCAPE becomes LANDSCAPE before any image lookup. Any
					// other value GetEnum returns passes through unchanged.
					switch (shOrientationSN)
					{
						case ShOrientationSN.REVERSE_PORTRAIT:
							shOrientationSN = ShOrientationSN.PORTRAIT;
							break;

						case ShOrientationSN.REVERSE_LANDSCAPE:
							shOrientationSN = ShOrientationSN.LANDSCAPE;
							break;
					}
				}

				// Success means only that nothing threw. An unusable control still yields true, so
				// false is returned only from the catch path.
				result = true;
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// 出力用紙設定
		/// </summary>
		private bool SetPaperOutputPaper()
		{
			bool result = false;

			// 出力向き
			ShOrientationSN shOrientationSN = ShOrientationSN.PORTRAIT;
			// The orientation is read once here, and this same value goes to the base paper lookup
			// and all four overlay lookups.
			bool isSuccessOrientation = GetOrientationModel(out shOrientationSN);

			// 製本設定SC
			BookletSN bookletSN = BookletSN.NONE;
			ShComboBoxModel bookletSc =
				SingletonModelBase<UserControlModels>.Instance.Booklet;
			// When the booklet control is not usable, the booklet value stays NONE. It is read
			// here so the same value reaches both the base paper lookup and the margin-shift,
			// staple and punch lookups.
			if (UserControlModelsManager.IsAllUsable(bookletSc))
			{
				bookletSN = BookletSNExt.GetEnum(bookletSc.SelectedItemSource.Id);
			}

			// 用紙向き
			PaperOrientationEnum paperOrientationEnum = PaperOrientationEnum.INIT;

			// 作業出力用紙取得
			if (SetPaperOutputPaper(shOrientationSN, bookletSN, out paperOrientationEnum))
			{
				// The overlay steps run only after the base paper lookup succeeds, since they need
				// the paperOrientationEnum it produced; on failure they keep their previous
				// images. They write separate fields and read only singletons, so their order
				// among themselves has no effect on the result.
				SetPaperOutputPaperMarginShift(shOrientationSN, bookletSN, paperOrientationEnum);
				SetPaperOutputPaperStaple(shOrientationSN, bookletSN, paperOrientationEnum);
				SetPaperOutputPaperPunch(shOrientationSN, bookletSN, paperOrientationEnum);
				// The stamp lookup takes orientation and paper orientation but no booklet value.
				SetPaperOutputPaperStamp(shOrientationSN, paperOrientationEnum);

				// The result reflects only the base paper lookup; the four overlay return values
				// are not checked.
				result = true;
			}

			return result;
		}

		/// <summary>
		/// 出力用紙設定
		/// </summary>
		/// <param name="shOrientationSN">向き</param>
		/// <param name="bookletSN">製本設定</param>
		private bool SetPaperOutputPaper(
			ShOrientationSN shOrientationSN,
			BookletSN bookletSN,
			out PaperOrientationEnum paperOrientationEnum)
		{
			bool result = false;
			// The out value is set to INIT up front, so the caller gets a defined value even if an
			// exception occurs before GetPaperOriantation runs.
			paperOrientationEnum = PaperOrientationEnum.INIT;

			try
			{
				int index = 0;

				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// 管理クラスインスタンス取得
				ImageManagerPaper imageManagerPaper =
					ImageManagerPaper.Instance;

				// 集約設定
				NUpSN shNUpSN = NUpSN.NONE;
				ShComboBoxModel shComboBoxModelShNUp =
					userControlModels.NUp;
				// The N-up value stays NONE when the control is not usable. The N-up value decides
				// both the paper orientation and which fallback lookups below are tried.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelShNUp))
				{
					ItemSource itemSourceShNUp =
						shComboBoxModelShNUp.SelectedItemSource;
					shNUpSN = NUpSNExt.GetEnum(itemSourceShNUp.Id);
				}
				// The paper orientation is computed from N-up, orientation and booklet before any
				// index lookup. So it is handed back to the caller even when every lookup below
				// fails.
				PaperOrientationEnumExt.GetPaperOriantation(
					shNUpSN,
					shOrientationSN,
					bookletSN,
					out paperOrientationEnum,
					false);

				// 結束方向
				PositionSN positionSN = PositionSN.BIND_LEFT;
				ShComboBoxModel shComboBoxModelPosition =
					userControlModels.BindingDirection;
				// The binding direction defaults to BIND_LEFT. It is used only by the first
				// lookup.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelPosition))
				{
					ItemSource itemSourcePosition =
						shComboBoxModelPosition.SelectedItemSource;
					positionSN = PositionSNExt.GetEnum(itemSourcePosition.Id);
				}

				// 出力用紙を取得
				if (imageManagerPaper.SelectIndexOutputPaper(
					bookletSN,
					positionSN,
					shOrientationSN,
					out index))
				{
					// The first lookup uses booklet, binding position and orientation. If it
					// succeeds, both fallback lookups are skipped.
					result = true;
				}
				else
				{
					// 取得に失敗した場合、JSONのみで判定できるとこまで読み込む
					if (shNUpSN == NUpSN.NONE)
					{
						// スケーリング情報
						PageScalingSN shPageScalingSN = PageScalingSN.NONE;
						// This is reached only when the first lookup failed and N-up is NONE; with
						// any N-up setting, the code goes straight to the third lookup. The zoom
						// value comes from the selected option's SchemaName rather than from an
						// ItemSource Id.
						ShButtonWithCheckBoxModelExt.ZoomModel shButtonWithCheckBoxModelZoom =
							userControlModels.Zoom;
						if (UserControlModelsManager.IsAllUsable(
							shButtonWithCheckBoxModelZoom))
						{
							// ズーム情報
							shPageScalingSN = PageScalingSNExt.GetEnum(
								shButtonWithCheckBoxModelZoom.TicketsFeatureNode.SelectedOption.SchemaName);
						}

						// 基準点情報
						ScaleOffsetAlignmentSN scaleOffsetAlignmentSN = ScaleOffsetAlignmentSN.TOPLEFT;
						// The reference point defaults to TOPLEFT when its control is not usable.
						ShComboBoxModel shComboBoxModelScaleOffsetAlignmentSN =
							userControlModels.ReferencePoint;
						if (UserControlModelsManager.IsAllUsable(
							shComboBoxModelScaleOffsetAlignmentSN))
						{
							ItemSource itemSourceScaleOffsetAlignmentSN =
								shComboBoxModelScaleOffsetAlignmentSN.SelectedItemSource;
							scaleOffsetAlignmentSN = ScaleOffsetAlignmentSNExt.GetEnum(
								itemSourceScaleOffsetAlignmentSN.Id);
						}

						// 画像設定
						MediaSizeSN shMediaSizeSNMustFit = MediaSizeSN.ISO_A4;
						// The original size defaults to ISO_A4 and the output size defaults to the
						// SAOS member. Both are passed, along with scaling, alignment and
						// orientation, to the second lookup.
						ShComboBoxModel shComboBoxModelShMediaSizeSNMustFit =
							userControlModels.OriginalSize;
						if (UserControlModelsManager.IsAllUsable(
							shComboBoxModelShMediaSizeSNMustFit))
						{
							ItemSource itemSourceShMediaSizeSNMustFit =
								shComboBoxModelShMediaSizeSNMustFit.SelectedItemSource;
							shMediaSizeSNMustFit = MediaSizeSNExt.GetEnum(itemSourceShMediaSizeSNMustFit.Id);
						}

						// 親紙サイズ情報
						MediaSizeSN shMediaSizeSNParent = MediaSizeSN.SAOS;
						ShComboBoxModel shComboBoxModelShMediaSizeSNParent =
							userControlModels.OutputSize;
						if (UserControlModelsManager.IsAllUsable(
							shComboBoxModelShMediaSizeSNParent))
						{
							ItemSource itemSourceShMediaSizeSNParent =
								shComboBoxModelShMediaSizeSNParent.SelectedItemSource;
							shMediaSizeSNParent = MediaSizeSNExt.GetEnum(itemSourceShMediaSizeSNParent.Id);
						}

						// 用紙出力情報を取得
						if (imageManagerPaper.SelectIndexOutputPaper(
							shPageScalingSN,
							scaleOffsetAlignmentSN,
							shMediaSizeSNMustFit,
							shMediaSizeSNParent,
							shOrientationSN,
							out index))
						{
							// Success here leaves result true, which skips the third lookup.
							result = true;
						}
					}

					// CSV側含めて判定を行う項目 ================= 
					if (!result)
					{
						// The third lookup runs whenever result is still false. For example, with
						// a 2-up N-up selected and a failed first lookup, the scaling lookup is
						// skipped and execution lands here directly. The frame border is derived
						// from the check box state and defaults to OFF.
						FrameBorderSN frameBorderSN = FrameBorderSN.OFF;
						ShCheckBoxModel shCheckBoxModelFrameBorder =
							userControlModels.FrameBorder;
						if (UserControlModelsManager.IsAllUsable(
							shCheckBoxModelFrameBorder))
						{
							frameBorderSN = FrameBorderSNExt.GetEnum(
								shCheckBoxModelFrameBorder.CheckBox_IsChecked);
						}

						// The N-up page order defaults to RIGHT_BOTTOM.
						NUpOrderSN nUpOrderSN = NUpOrderSN.RIGHT_BOTTOM;
						ShComboBoxModel shComboBoxModelNUpOrder =
							userControlModels.NUpOrder;
						if (UserControlModelsManager.IsAllUsable(
							shComboBoxModelNUpOrder))
						{
							nUpOrderSN = NUpOrderSNExt.GetEnum(
								shComboBoxModelNUpOrder.SelectedItemSource.Id);
						}

						if (imageManagerPaper.SelectIndexOutputPaper(
							shNUpSN,
							shOrientationSN,
							frameBorderSN,
							nUpOrderSN,
							out index))
						{
							// After the lookups, the list entry at index is stored as the paper
							// image whatever result is. Only the return value tells the caller
							// whether a lookup matched.
							result = true;
						}
					}
				}

				// 用紙ICON設定
				_MimicOutputPaper = _ImageSourceListOutputPaper[index];
			}
			catch (System.Exception ex)
			{
				// Any exception, including one raised while indexing the working list, is logged
				// and makes the method return false, leaving _MimicOutputPaper at its previous
				// value.
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// 出力用紙見開き設定
		/// </summary>
		/// <param name="shOrientationSN">出力向き</param>
		/// <param name="bookletSN">製本設定</param>
		/// <param name="paperOrientationEnum">用紙向き</param>
		private bool SetPaperOutputPaperMarginShift(
			ShOrientationSN shOrientationSN,
			BookletSN bookletSN,
			PaperOrientationEnum paperOrientationEnum)
		{
			bool result = false;

			try
			{
				// index starts at 0, but the out parameter of the lookup below overwrites it
				// before it is used.
				int index = 0;

				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// 見開きの位置	
				MarginShiftSN marginShiftSN = MarginShiftSN.NONE;
				ShComboBoxModel shComboBoxModelMarginShift =
					userControlModels.MarginShift;
				// The margin-shift value defaults to NONE when its control is not usable.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelMarginShift))
				{
					ItemSource itemSourceMarginShift =
						shComboBoxModelMarginShift.SelectedItemSource;
					marginShiftSN = MarginShiftSNExt.GetEnum(
						itemSourceMarginShift.Id);
				}

				// 見開きの結束方向
				PositionSN positionSN = PositionSN.BIND_LEFT;
				ShComboBoxModel shComboBoxModelMarginShiftPosition =
					userControlModels.MarginShiftPosition;
				// This binding position comes from the MarginShiftPosition control, which is
				// separate from the BindingDirection control used for the base paper. It defaults
				// to BIND_LEFT.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelMarginShiftPosition))
				{
					ItemSource itemSourceMarginShiftPosition =
						shComboBoxModelMarginShiftPosition.SelectedItemSource;
					positionSN = PositionSNExt.GetEnum(
						itemSourceMarginShiftPosition.Id);
				}

				// 用紙見開きを取得
				if (ImageManagerPaper.Instance.SelectIndexOutputPaperMarginShift(
					marginShiftSN,
					positionSN,
					bookletSN,
					shOrientationSN,
					paperOrientationEnum,
					out index,
					true))
				{
					result = true;
				}

				// The image is stored even when the lookup returns false; in that case only the
				// return value differs.
				_MimicOutputPaperMarginShift = _ImageSourceListOutputPaperMarginShift[index];
			}
			catch (System.Exception ex)
			{
				// An exception is logged and leaves the previous margin-shift image in place, and
				// the method returns false.
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// 出力用紙ステープル設定
		/// </summary>
		/// <param name="shOrientationSN">出力向き</param>
		/// <param name="bookletSN">製本設定</param>
		/// <param name="paperOrientationEnum">用紙向き</param>
		private bool SetPaperOutputPaperStaple(
			ShOrientationSN shOrientationSN,
			BookletSN bookletSN,
			PaperOrientationEnum paperOrientationEnum)
		{
			bool result = false;

			try
			{
				int index = 0;

				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// ステープル
				StapleSN stapleSN = StapleSN.NONE;
				ShComboBoxModel shComboBoxModelStaple =
					userControlModels.Staple;
				// The staple value defaults to NONE when its control is not usable.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelStaple))
				{
					ItemSource itemSourceStaple =
						shComboBoxModelStaple.SelectedItemSource;
					stapleSN = StapleSNExt.GetEnum(
						itemSourceStaple.Id);
				}

				// ステープルの結束方向
				PositionSN positionSN = PositionSN.BIND_LEFT;
				ShComboBoxModel shComboBoxModelStaplePosition =
					userControlModels.StaplePosition;
				// The staple position has its own control, separate from the margin-shift and
				// punch positions, and defaults to BIND_LEFT.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelStaplePosition))
				{
					ItemSource itemSourceStaplePosition =
						shComboBoxModelStaplePosition.SelectedItemSource;
					positionSN = PositionSNExt.GetEnum(
						itemSourceStaplePosition.Id);
				}

				// 用紙ステープルを取得
				if (ImageManagerPaper.Instance.SelectIndexOutputPaperStaple(
					stapleSN,
					positionSN,
					bookletSN,
					shOrientationSN,
					paperOrientationEnum,
					out index))
				{
					result = true;
				}

				// As in the margin-shift step, the list entry at the returned index is stored
				// regardless of the lookup result.
				_MimicOutputPaperStaple = _ImageSourceListOutputPaperStaple[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// 出力用紙パンチ設定
		/// </summary>
		/// <param name="shOrientationSN">出力向き</param>
		/// <param name="bookletSN">製本設定</param>
		/// <param name="paperOrientationEnum">用紙向き</param>
		private bool SetPaperOutputPaperPunch(
			ShOrientationSN shOrientationSN,
			BookletSN bookletSN,
			PaperOrientationEnum paperOrientationEnum)
		{
			bool result = false;

			try
			{
				int index = 0;

				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// パンチ
				PunchSN punchSN = PunchSN.NONE;
				ShComboBoxModel shComboBoxModelPunch =
					userControlModels.Punch;
				// The punch value defaults to NONE when its control is not usable.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelPunch))
				{
					ItemSource itemSourcePunch =
						shComboBoxModelPunch.SelectedItemSource;
					punchSN = PunchSNExt.GetEnum(
						itemSourcePunch.Id);
				}

				// パンチの結束方向
				PositionSN positionSN = PositionSN.BIND_LEFT;
				ShComboBoxModel shComboBoxModelPunchPosition =
					userControlModels.PunchPosition;
				// The punch position comes from the PunchPosition control and defaults to
				// BIND_LEFT.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelPunchPosition))
				{
					ItemSource itemSourcePunchPosition =
						shComboBoxModelPunchPosition.SelectedItemSource;
					positionSN = PositionSNExt.GetEnum(
						itemSourcePunchPosition.Id);
				}

				// 用紙パンチを取得
				if (ImageManagerPaper.Instance.SelectIndexOutputPaperPunch(
					punchSN,
					positionSN,
					bookletSN,
					shOrientationSN,
					paperOrientationEnum,
					out index))
				{
					result = true;
				}

				// The list entry at the returned index is stored whether or not the lookup
				// succeeded.
				_MimicOutputPaperPunch = _ImageSourceListOutputPaperPunch[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// 出力用紙スタンプ設定
		/// </summary>
		/// <param name="shOrientationSN">出力向き</param>
		/// <param name="paperOrientationEnum">用紙向き</param>
		private bool SetPaperOutputPaperStamp(
			ShOrientationSN shOrientationSN,
			PaperOrientationEnum paperOrientationEnum)
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// スタンプ種類
				StampSN stampSN = StampSN.NONE;
				ShComboBoxModel shComboBoxModelStamp =
					userControlModels.Stamp;
				// The stamp type defaults to NONE when its control is not usable.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelStamp))
				{
					ItemSource itemSourceStamp =
						shComboBoxModelStamp.SelectedItemSource;
					stampSN = StampSNExt.GetEnum(
						itemSourceStamp.Id);
				}

				// ページ番号
				string pageNo = string.Empty;
				ShTextBoxWithCountModel shTextBoxWithCountModelPageWatermarkIndex =
					userControlModels.PageWatermarkIndex;
				if (UserControlModelsManager.IsAllUsable(
					shTextBoxWithCountModelPageWatermarkIndex))
				{
					// The raw text-box contents are passed to the lookup as the page number, and
					// the value stays an empty string when the control is not usable.
					pageNo = shTextBoxWithCountModelPageWatermarkIndex.Text;
				}

				// 用紙スタンプを取得
				int index = 0;
				if (!ImageManagerPaper.Instance.SelectIndexOutputPaperStamp(
					stampSN,
					pageNo,
					shOrientationSN,
					paperOrientationEnum,
					out index))
				{
					// A failed lookup forces index 0, so the first entry of the stamp list is
					// shown instead of whatever the manager wrote to index.
					index = 0;
				}

				_MimicOutputPaperStamp = _ImageSourceListOutputPaperStamp[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// ①オプションアイコン設定
		/// </summary>
		private bool SetIcon()
		{
			// 丁合
			SetIconCollate();

			// カラーモード
			SetIconColorMode();

			// Duplex
			SetIconDuplex();

			// オフセット
			SetIconOffset();

			// 文書管理
			SetIconDocumentFiling();

			// 認証
			SetIconAuthentication();

			// Returns true regardless of what the six icon steps report. Each step has its own
			// try/catch, so an exception in one icon does not stop the others.
			return true;
		}

		/// <summary>
		/// ①オプションアイコン設定：丁合
		/// </summary>
		private bool SetIconCollate()
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// The collate value defaults to COLLATE when its control is not usable.
				DocumentCollateSN documentCollateSN = DocumentCollateSN.COLLATE;
				ShComboBoxModel shComboBoxModelCollate =
					userControlModels.Collate;
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelCollate))
				{
					documentCollateSN = DocumentCollateSNExt.GetEnum(
						shComboBoxModelCollate.SelectedItemSource.Id);
				}

				int index = 0;
				if (!ImageManagerPaperIcon.Instance.SelectIndexCollate(
					documentCollateSN,
					out index))
				{
					// A failed lookup forces index 0, which selects the first collate image.
					index = 0;
				}

				_MimicIconCollate = _ImageSourceListCollate[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// ①オプションアイコン設定：カラーモード
		/// </summary>
		private bool SetIconColorMode()
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// The color mode defaults to MONOCHROME when its control is not usable.
				JobSCOutputColorSN jobSCOutputColorSN = JobSCOutputColorSN.MONOCHROME;
				ShComboBoxModel shComboBoxModelCollate =
					userControlModels.ColorMode;
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelCollate))
				{
					jobSCOutputColorSN = JobSCOutputColorSNExt.GetEnum(
						shComboBoxModelCollate.SelectedItemSource.Id);
				}

				int index = 0;
				if (!ImageManagerPaperIcon.Instance.SelectIndexColorMode(
					jobSCOutputColorSN,
					out index))
				{
					// When the lookup fails, the icon falls back to entry 0 of the color-mode
					// list.
					index = 0;
				}

				_MimicIconColorMode = _ImageSourceListColorMode[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// ①オプションアイコン設定：Duplex
		/// </summary>
		private bool SetIconDuplex()
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// Two-sided printing defaults to ONESIDED when its control is not usable.
				JobDuplexAllDocumentsContiguouslySN jobDuplexSN = JobDuplexAllDocumentsContiguouslySN.ONESIDED;
				ShComboBoxModel shComboBoxModelCollate =
					userControlModels.TwoSidedPrinting;
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelCollate))
				{
					jobDuplexSN = JobDuplexAllDocumentsContiguouslySNExt.GetEnum(
						shComboBoxModelCollate.SelectedItemSource.Id);
				}

				// The booklet control is read again here, independently of the paper path, so the
				// duplex icon also depends on the booklet selection.
				BookletSN bookletSN = BookletSN.NONE;
				ShComboBoxModel shComboBoxModelBooklet =
					userControlModels.Booklet;
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelBooklet))
				{
					bookletSN = BookletSNExt.GetEnum(
						shComboBoxModelBooklet.SelectedItemSource.Id);
				}

				int index = 0;
				if (!ImageManagerPaperIcon.Instance.SelectIndexDuplex(
					jobDuplexSN,
					bookletSN,
					out index))
				{
					// A failed lookup for the duplex and booklet pair falls back to entry 0.
					index = 0;
				}

				_MimicIconDuplex = _ImageSourceListDuplex[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// ①オプションアイコン設定：オフセット
		/// </summary>
		private bool SetIconOffset()
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// The offset defaults to OFFSET_OFF when its control is not usable.
				JobOffsetSN jobOffsetSN = JobOffsetSN.OFFSET_OFF;
				ShComboBoxModel shComboBoxModelCollate =
					userControlModels.Offset;
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelCollate))
				{
					jobOffsetSN = JobOffsetSNExt.GetEnum(
						shComboBoxModelCollate.SelectedItemSource.Id);
				}

				int index = 0;
				if (!ImageManagerPaperIcon.Instance.SelectIndexOffset(
					jobOffsetSN,
					out index))
				{
					// A failed lookup falls back to the first offset image.
					index = 0;
				}

				_MimicIconOffset = _ImageSourceListOffset[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// ①オプションアイコン設定：文書管理
		/// </summary>
		private bool SetIconDocumentFiling()
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// オプション
				IsCheckedEnum printRelease = IsCheckedEnum.NON_CHECKED;
				// The print-release check box state is passed to the lookup as an IsCheckedEnum
				// without conversion, and defaults to NON_CHECKED.
				ShCheckBoxModel shCheckBoxModelPrintRelease =
					userControlModels.PrintRelease;
				if (UserControlModelsManager.IsAllUsable(
					shCheckBoxModelPrintRelease))
				{
					printRelease = shCheckBoxModelPrintRelease.CheckBox_IsChecked;
				}

				// 文書管理
				DocumentFilingSN documentFilingSN = DocumentFilingSN.NONE;
				ShComboBoxModel shComboBoxModelCollate =
					userControlModels.DocumentFiling;
				// The document-filing value defaults to NONE when its combo box is not usable.
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelCollate))
				{
					documentFilingSN = DocumentFilingSNExt.GetEnum(
						shComboBoxModelCollate.SelectedItemSource.Id);
				}

				int index = 0;
				if (!ImageManagerPaperIcon.Instance.SelectIndexDocumentFiling(
					documentFilingSN,
					printRelease,
					out index))
				{
					// A failed lookup for the filing and print-release pair falls back to entry 0.
					index = 0;
				}

				_MimicIconDocumentFiling = _ImageSourceListDocumentFiling[index];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}

		/// <summary>
		/// ①オプションアイコン設定：認証
		/// </summary>
		private bool SetIconAuthentication()
		{
			bool result = false;

			try
			{
				// ユーザーコントロールモデル一式取得
				UserControlModels userControlModels =
					SingletonModelBase<UserControlModels>.Instance;

				// Authentication defaults to NONE when its control is not usable.
				AuthenticationSN authenticationSN = AuthenticationSN.NONE;
				ShComboBoxModel shComboBoxModelAuthentication =
					userControlModels.Authentication;
				if (UserControlModelsManager.IsAllUsable(
					shComboBoxModelAuthentication))
				{
					authenticationSN = AuthenticationSNExt.GetEnum(
						shComboBoxModelAuthentication.SelectedItemSource.Id);
				}

				int index = 0;
				if (!ImageManagerPaperIcon.Instance.SelectIndexAuthentication(
					authenticationSN,
					out index))
				{
					// A failed lookup falls back to entry 0 of the authentication list.
					index = 0;
				}

				_MimicIconAuthentication = _ImageSourceListAuthentication[index];
			}
			catch (System.Exception ex)
			{
				// An exception, for example from indexing a list that holds fewer entries than
				// index, is logged and leaves the previous authentication icon in place.
				LogManager.Log(
					ex,
					LogEnum.ERROR,
					0);
			}

			return result;
		}
		#endregion
	}
	#endregion
}
