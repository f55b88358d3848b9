/*
 * Base model for a feature-backed control that reads its state from three printer-extension nodes:
 * a capabilities feature, a tickets feature and a property bag. SetupModel runs base setup and
 * takes the display name from the capabilities node. It then calls the overridable parsing steps
 * in a fixed order and stops at the first one that fails. Clone and Restore carry the three nodes
 * across by calling Clone on each one that is set. Default and IsDefault add a null-capabilities
 * check on top of the base answer.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// Featureで利用するモデル情報クラス
    /// </summary>
    public class FeatureUserControlModelBase : UserControlModelBase
    {
        /// <summary>
        /// 公開用変数
        /// </summary>
        protected FeatureNode _CapabilitiesFeatureNode;
        protected FeatureNode _TicketsFeatureNode;
        protected PropertyNode _PropertyBagPropertyNode;

        /// <summary>
        /// Destructor
        /// </summary>
        ~FeatureUserControlModelBase()
        {
            // The finalizer calls Dispose, which is empty in this class, so finalization does
            // nothing here unless a subclass overrides Dispose.
            Dispose();
        }

        #region Property

        /// <summary>
        /// CapabilitiesFeatureNode (非公開)
        /// </summary>
        public FeatureNode CapabilitiesFeatureNode
        {
            get
            {
                return _CapabilitiesFeatureNode;
            }
            set
            {
                _CapabilitiesFeatureNode = value;
            }
        }

        /// <summary>
        /// TicketsFeatureNode (非公開)
        /// </summary>
        public FeatureNode TicketsFeatureNode
        {
            get
            {
                return _TicketsFeatureNode;
            }
            set
            {
                _TicketsFeatureNode = value;
            }
        }

        /// <summary>
        /// PropertyBagPropertyNode (非公開)
        /// </summary>
        public PropertyNode PropertyBagPropertyNode
        {
            get
            {
                return _PropertyBagPropertyNode;
            }
            set
            {
                _PropertyBagPropertyNode = value;
            }
        }


        #endregion

        #region Method

        /// <summary>
        /// SetupModel
        /// </summary>
        /// <param name="isEnabled"></param>
        /// <param name="visibility"></param>
        public override void SetupModel(IsEnabledEnum isEnabled = IsEnabledEnum.ACTIVE,
                                        VisibilityEnum visibility = VisibilityEnum.Visible)
        {
            base.SetupModel(isEnabled, visibility);

            // Runs before any parsing step, so the display name comes from whatever capabilities
            // node was assigned before SetupModel was called.
            this.SetDisplayName(_CapabilitiesFeatureNode);

            // Each step logs its own message and returns early on failure, leaving _CreateStatus
            // as base setup or the failing step left it; the status becomes SUCCESS only when
            // capabilities, tickets and property bag all succeed.
            if (!SetModelByCapabilities())
            {
                LogManager.Log(LogMessage.MSG123);
                return;
            }

            if (!SetModelByTickets())
            {
                LogManager.Log(LogMessage.MSG124);
                return;
            }

            if (!SetModelByPropertyBag())
            {
                LogManager.Log(LogMessage.MSG125);
                return;
            }

            _CreateStatus = CreateEnum.SUCCESS;
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns>Model</returns>
        protected FeatureUserControlModelBase Clone()
        {
            var FeatureUserControlModel = new FeatureUserControlModelBase();

            var temp = base.Clone();

            FeatureUserControlModel.DisplayName = temp.DisplayName;
            FeatureUserControlModel.SchemaName = temp.SchemaName;

            FeatureUserControlModel.Visibility = temp.Visibility;
            FeatureUserControlModel.IsEnabled = temp.IsEnabled;
            FeatureUserControlModel.CreateStatus = temp.CreateStatus;

            // Null nodes are skipped, so the new instance keeps null for them instead of calling
            // Clone on null.
            if (!Equals(_CapabilitiesFeatureNode, null)) FeatureUserControlModel.CapabilitiesFeatureNode = _CapabilitiesFeatureNode.Clone();
            if (!Equals(_TicketsFeatureNode, null)) FeatureUserControlModel.TicketsFeatureNode = _TicketsFeatureNode.Clone();
            if (!Equals(_PropertyBagPropertyNode, null)) FeatureUserControlModel.PropertyBagPropertyNode = _PropertyBagPropertyNode.Clone();

            return FeatureUserControlModel;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Restore 復元メソッド
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        public override void Restore<T>(T model)
        {
            base.Restore(model);

            // The as casts yield null when model is not a FeatureUserControlModelBase, so callers
            // must pass this type or a subclass whenever a node is set, or the assignment throws.
            if (!Equals(_CapabilitiesFeatureNode, null)) (model as FeatureUserControlModelBase).CapabilitiesFeatureNode = _CapabilitiesFeatureNode.Clone();
            // When a tickets node is set, its SelectedOption is cloned separately and placed on
            // the restored node; SelectedOption is read without a check, so it must be non-null
            // here.
            if (!Equals(_TicketsFeatureNode, null))
            {
                (model as FeatureUserControlModelBase).TicketsFeatureNode = _TicketsFeatureNode.Clone();
                (model as FeatureUserControlModelBase).TicketsFeatureNode.SelectedOption = _TicketsFeatureNode.SelectedOption.Clone();
            }
            if (!Equals(_PropertyBagPropertyNode, null)) (model as FeatureUserControlModelBase).PropertyBagPropertyNode = _PropertyBagPropertyNode.Clone();
        }

        /// <summary>
        /// Default
        /// デフォルトか判定する
        /// </summary>
        /// <returns>true: Default、false: Default外</returns>
        public override bool Default()
        {
            bool isDefault = false;

            // Yields true only when the base check returns false and no capabilities node is set;
            // for example, base false with a null node gives true, while a set node or a base
            // answer of true gives false.
            if (!base.Default() && _CapabilitiesFeatureNode == null) isDefault = true;

            return isDefault;
        }

        /// <summary>
        /// IsDefault
        /// デフォルトか比較する
        /// </summary>
        /// <returns>true: Default、false: Default外</returns>
        public override bool IsDefault()
        {
            bool isDefault = false;

            // Same rule as Default, applied to the base IsDefault result.
            if (!base.IsDefault() && _CapabilitiesFeatureNode == null) isDefault = true;

            return isDefault;
        }

        /// <summary>
        /// SetModelByPropertyBag
        /// Propertybag情報の解釈を行う
        /// </summary>
        /// <returns></returns>
        protected virtual bool SetModelByPropertyBag()
        {
            // This default hook always succeeds, so a subclass with no property bag to read still
            // passes the third step of SetupModel.
            return true;
        }

        #endregion
    }
}
