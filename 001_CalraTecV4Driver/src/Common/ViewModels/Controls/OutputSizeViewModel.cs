/*
 * Combo-box view model for the output paper size, bound to the OutputSize slot of the shared
 * UserControlModels singleton. A reset to defaults depends on the booklet setting in the same
 * singleton. If the booklet model has been created and its selected item maps to anything other
 * than NONE, the reset is skipped entirely. Otherwise the item list is rebuilt with
 * ResetItemSources(null) before the base reset selects the initial value. When item sources are
 * edited, each item's paper width and height are filled in from the media information for its size
 * enum.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;
using System.Collections.ObjectModel;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 用紙サイズViewModel
    /// </summary>
    internal class OutputSizeViewModel : ShComboBoxViewModelBase<OutputSizeViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.OutputSize);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.OutputSize = ShComboBoxModel;
        }
        /// <summary>
        /// 初期値に戻すイベント
        /// 冊子がNONEならモデルを再構築して初期値
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            // 冊子の状態を取得
            var model = UserControlModels.Instance.Booklet;
            // 作成済みか
            if (model.CreateStatus.GetBool())
            {
                // 冊子
                var booklet = SchemaName.BookletSNExt.GetEnum(model.SelectedItemSource.Id);
                // 選択しているアイテムがNONEでないなら
                if (booklet != SchemaName.BookletSN.NONE)
                {
                    // 何もしない
                    return;
                }
            }
            // モデルを再構築
            _ShComboBoxModel.ResetItemSources(null);
            // 初期選択値へ
            base.Defaults(callerEnum);
        }
        /// <summary>
        /// 変更したItemSourcesからItemSourceを指定し編集する
        /// </summary>
        /// <param name="itemSources"></param>
        /// <returns></returns>
        protected override ObservableCollection<ItemSource> EditItemSources(ObservableCollection<ItemSource> itemSources)
        {
            // Each Id is mapped to a media-size enum and then to its media info. The width and
            // height copied here are stored on the item itself, so after this loop every item in
            // the list carries its own dimensions.
            foreach (var itemSource in itemSources)
            {
                // アイテムソースからmediaInfoを取得しItemSourceに割当
                var mediaData = SchemaName.MediaSizeSNExt.GetMediaInfo(SchemaName.MediaSizeSNExt.GetEnum(itemSource.Id));
                itemSource.MediaSizeWidth = mediaData.Width;
                itemSource.MediaSizeHeight = mediaData.Height;
            }
            return base.EditItemSources(itemSources);
        }
    }
}
