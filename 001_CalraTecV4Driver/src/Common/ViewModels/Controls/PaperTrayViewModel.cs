/*
 * Two combo-box view models for the paper tray and the paper type, each bound to its own slot of
 * the shared UserControlModels singleton. Each one loads its slot in DisplayUpdate and stores the
 * view model's model back in UpdateUserControlModels. The paper-type view model also replaces each
 * item's Label with a localized resource string, looked up by the prefix of the item's paper-type
 * enum. It then defers to the base EditItemSources with the same, now edited, collection.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 給紙トレイViewModel
    /// </summary>
    internal class PaperTrayViewModel : ShComboBoxViewModelBase<PaperTrayViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.PaperTray);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // Stores the current combo-box model in the PaperTray slot that DisplayUpdate reads.
            UserControlModels.Instance.PaperTray = ShComboBoxModel;
        }
    }
    /// <summary>
    /// 用紙種別ViewModel
    /// </summary>
    internal class PaperTypeViewModel : ShComboBoxViewModelBase<PaperTypeViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.PaperType);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.PaperType = ShComboBoxModel;
        }
        /// <summary>
        /// 変更したItemSourcesからItemSourceを指定し編集する
        /// </summary>
        /// <param name="itemSources"></param>
        /// <returns></returns>
        protected override System.Collections.ObjectModel.ObservableCollection<Models.Controls.Elements.ItemSource> EditItemSources(System.Collections.ObjectModel.ObservableCollection<Models.Controls.Elements.ItemSource> itemSources)
        {
            // Labels are overwritten in place for every item, so any label text already present is
            // discarded in favour of the resource string.
            foreach (var itemSource in itemSources)
            {
                // アイテムソースからenumを取得し、文字列を取得し、編集
                var enumData = SchemaName.PaperTypeSNExt.GetEnum(itemSource.Id);
                itemSource.Label = ResourcesManager.Instance.GetString(enumData.GetStringPreffix());
            }
            return base.EditItemSources(itemSources);
        }

    }
}
