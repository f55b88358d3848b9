/*
 * Combines a check box model with a button's caption and enabled state. Clone takes the full check
 * box copy from ShCheckBoxModel.Clone, including its feature, property bag and option nodes. It
 * moves that copy onto a new instance of this type and adds the two button fields. Restore writes
 * the check box state through the parent first and then the button fields. Capability, ticket and
 * property bag handling, along with Default and IsDefault, come unchanged from ShCheckBoxModel.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal class ShButtonWithCheckBoxModel : ShCheckBoxModel
    {
        /// <summary>
        /// Buttonの内容
        /// </summary>
        protected string _Button_Content;

        /// <summary>
        /// Buttonの押下可能状態
        /// </summary>
        protected IsEnabledEnum _Button_IsEnabled;

        /// <summary>
        /// Buttonの内容
        /// </summary>
        public string Button_Content
        {
            get { return _Button_Content; }
            set { _Button_Content = value; }
        }

        /// <summary>
        /// Buttonの押下可能状態
        /// </summary>
        public IsEnabledEnum Button_IsEnabled
        {
            get { return _Button_IsEnabled; }
            set { _Button_IsEnabled = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~ShButtonWithCheckBoxModel()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        public ShButtonWithCheckBoxModel Clone()
        {
            // base.Clone resolves to ShCheckBoxModel.Clone. Its result is of the parent type and
            // has no button fields, so its values are moved onto a new instance of this type.
            ShButtonWithCheckBoxModel returnModel = new ShButtonWithCheckBoxModel();

            // 親プロパティのメンバ
            ShCheckBoxModel cbmb = base.Clone();

            returnModel.DisplayName = cbmb.DisplayName;
            returnModel.SchemaName = cbmb.SchemaName;
            returnModel.Visibility = cbmb.Visibility;
            returnModel.IsEnabled = cbmb.IsEnabled;
            returnModel.CreateStatus = cbmb.CreateStatus;

            // The intermediate copy already holds its own node clones. Cloning them again gives
            // the result instances that nothing else references, and a null node in the source
            // leaves the result's node unassigned.
            if (!Equals(cbmb.CapabilitiesFeatureNode, null))
            {
                returnModel.CapabilitiesFeatureNode = cbmb.CapabilitiesFeatureNode.Clone();
            }

            if (!Equals(cbmb.TicketsFeatureNode, null))
            {
                returnModel.TicketsFeatureNode = cbmb.TicketsFeatureNode.Clone();
            }

            if (!Equals(cbmb.PropertyBagPropertyNode, null))
            {
                returnModel.PropertyBagPropertyNode = cbmb.PropertyBagPropertyNode.Clone();
            }

            returnModel.CheckBox_IsChecked = cbmb.CheckBox_IsChecked;

            if (!Equals(cbmb.OnOption, null))
            {
                returnModel.OnOption = cbmb.OnOption.Clone();
            }

            if (!Equals(cbmb.OffOption, null))
            {
                returnModel.OffOption = cbmb.OffOption.Clone();
            }

            returnModel.DefaultValue = cbmb.DefaultValue;

            // The button fields are read from this instance because the intermediate copy has no
            // such fields.
            returnModel.Button_Content = _Button_Content;
            returnModel.Button_IsEnabled = _Button_IsEnabled;

            return returnModel;
        }

        /// <summary>
        /// 空のリソースを解放する。
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// setterで引数に渡されたオブジェクトにもとのリソースを反映する
        /// </summary>
        /// <param name="model">リソースを書き込むオブジェクト</param>
        public override void Restore<T>(T model)
        {
            // 親プロパティのメンバ
            base.Restore<T>(model);

            ((ShButtonWithCheckBoxModel)(object)model).Button_Content = _Button_Content;
            ((ShButtonWithCheckBoxModel)(object)model).Button_IsEnabled = _Button_IsEnabled;
        }
    }
}
