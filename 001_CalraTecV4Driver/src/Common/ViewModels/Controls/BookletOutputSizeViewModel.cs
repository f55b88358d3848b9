/*
 * Ties the booklet paper size combo box to the BookletOutputSize slot of the UserControlModels
 * singleton, reading it on DisplayUpdate and writing ShComboBoxModel back on
 * UpdateUserControlModels. Defaults resets the item list before the base defaults, but only while
 * the control is visible. When the list is about to be shown, each item is given the width and
 * height of its paper size.
 */
using System.Collections.ObjectModel;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 小冊子用紙サイズ設定コンボボックスViewModelクラス
    /// </summary>
    internal class BookletOutputSizeViewModel : ShComboBoxViewModelBase<BookletOutputSizeViewModel>
    {
        /// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="callerEnum">呼出し元識別子</param>
		public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<Models.UserControlModels>.Instance.BookletOutputSize);
        }

        /// <summary>
		/// ストアするモデルの生成＆ストアのデータを更新する
		/// </summary>
		protected override void UpdateUserControlModels()
        {
            SingletonModelBase<Models.UserControlModels>.Instance.BookletOutputSize = ShComboBoxModel;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // A control that is not Visible is left untouched: neither the reset nor the base
            // defaults run.
            if (_Visibility == VisibilityEnum.Visible)
            {
                //ユーザー値のリセット
                _ShComboBoxModel.ResetItemSources(null);
                // The reset runs first, so base.Defaults works on the reset item sources.
                base.Defaults(callerEnum);
            }
        }

        /// <summary>
        /// コンボボックスのリストが表示される時に実行する
        /// </summary>
        /// <param name="itemSources">表示前のリスト</param>
        /// <returns>編集後のリスト</returns>
        protected override ObservableCollection<ItemSource> EditItemSources(ObservableCollection<ItemSource> itemSources)
        {
            foreach (ItemSource item in itemSources)
            {
                // Each item Id is mapped to a media size enum and then to its MediaInfo, and the
                // dimensions are written onto the item itself.
                MediaInfo mediaInfo = MediaSizeSNExt.GetMediaInfo(MediaSizeSNExt.GetEnum(item.Id));
                item.MediaSizeWidth = mediaInfo.Width;
                item.MediaSizeHeight = mediaInfo.Height;
            }

            // The items are edited in place, so the same collection, now carrying sizes, is handed
            // on to the base edit.
            return base.EditItemSources(itemSources);
        }

    }
}
