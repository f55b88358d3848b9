/*
 * Two combo-box view models for the collate and N-up settings, each paired with one slot of the
 * shared UserControlModels singleton. DisplayUpdate loads the slot's model through SetModel, and
 * UpdateUserControlModels stores the view model's ShComboBoxModel back into the same slot. The
 * N-up view model also relabels its items from localized resources before handing the list to the
 * base implementation.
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
    /// 丁合ViewModel
    /// </summary>
    internal class CollateViewModel : ShComboBoxViewModelBase<CollateViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Reads the Collate slot, which is the same slot UpdateUserControlModels writes, so
            // the load and the store stay paired.
            SetModel(UserControlModels.Instance.Collate);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.Collate = ShComboBoxModel;
        }
    }
    /// <summary>
    /// 集約ViewModel
    /// </summary>
    internal class NUpViewModel : ShComboBoxViewModelBase<NUpViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.NUp);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.NUp = ShComboBoxModel;
        }
        /// <summary>
        /// 変更したItemSourcesからItemSourceを指定し編集する
        /// </summary>
        /// <param name="itemSources"></param>
        /// <returns></returns>
        protected override System.Collections.ObjectModel.ObservableCollection<Models.Controls.Elements.ItemSource> EditItemSources(System.Collections.ObjectModel.ObservableCollection<Models.Controls.Elements.ItemSource> itemSources)
        {
            // Each item's Id is mapped to an N-up enum value, and the item's Label is replaced by
            // the resource string found through that value's prefix. Items are edited in place,
            // and the same collection then goes to the base method.
            foreach (var itemSource in itemSources)
            {
                // アイテムソースからenumを取得し、文字列を取得し、編集
                var enumData = SchemaName.NUpSNExt.GetEnum(itemSource.Id);
                itemSource.Label = ResourcesManager.Instance.GetString(enumData.GetStringPreffix());
            }
            return base.EditItemSources(itemSources);
        }
    }
}
