/*
 * Base model for a control driven by a parameter definition from capabilities and a parameter init
 * value from tickets. SetupModel runs base setup and then the capabilities step, which copies each
 * property node of the definition onto a matching property of the concrete model by reflection.
 * Next comes the tickets step, which stores the init value. The display name is set only after
 * both steps succeed, and SUCCESS is recorded last. Clone copies the init value and the encryption
 * setting directly and calls Clone on each node that is set, while Restore carries across only the
 * two nodes.
 */
using System.Reflection;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// PredefineParameterDefUserControlで利用するモデル情報クラス
    /// </summary>
    public class ParameterDefUserControlModelBase : UserControlModelBase
    {
        /// <summary>
        /// 公開用変数
        /// </summary>
        protected string _InitValue;
        /// <summary>
        /// Set here only through its property or through Clone; no step of SetupModel fills it.
        /// </summary>
        protected CryptionEnum _CryptionEnum;
        protected ParameterDefNode _CapabilitiesParameterDefNode;
        protected ParameterInitNode _TicketsParameterInitNode;

        /// <summary>
        /// Destructor
        /// </summary>
        ~ParameterDefUserControlModelBase()
        {
            Dispose();
        }

        #region Property

        /// <summary>
        /// InitValue （非公開）
        /// </summary>
        public string InitValue
        {
            get
            {
                return _InitValue;
            }
            set
            {
                _InitValue = value;
            }
        }

        /// <summary>
        /// CryptionEnum （非公開）
        /// </summary>
        public CryptionEnum CryptionEnum
        {
            get
            {
                return _CryptionEnum;
            }
            set
            {
                _CryptionEnum = value;
            }
        }

        /// <summary>
        /// CapabilitiesParameterDefNode (非公開)
        /// </summary>
        public ParameterDefNode CapabilitiesParameterDefNode
        {
            get
            {
                return _CapabilitiesParameterDefNode;
            }
            set
            {
                _CapabilitiesParameterDefNode = value;
            }
        }

        /// <summary>
        /// TicketsParameterInitNode (非公開)
        /// </summary>
        public ParameterInitNode TicketsParameterInitNode
        {
            get
            {
                return _TicketsParameterInitNode;
            }
            set
            {
                _TicketsParameterInitNode = value;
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

            // A capabilities failure returns before the tickets step and before the display name
            // is set, so a failed model keeps the display name it already had.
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

            // Runs only after both steps succeed, so a model without a tickets init node never
            // takes its display name from the definition.
            this.SetDisplayName(_CapabilitiesParameterDefNode);

            _CreateStatus = CreateEnum.SUCCESS;
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns>Model</returns>
        protected ParameterDefUserControlModelBase Clone()
        {
            var PredefineParameterDefUserControlModel = new ParameterDefUserControlModelBase();

            var temp = base.Clone();

            PredefineParameterDefUserControlModel.DisplayName = temp.DisplayName;
            PredefineParameterDefUserControlModel.SchemaName = temp.SchemaName;

            PredefineParameterDefUserControlModel.Visibility = temp.Visibility;
            PredefineParameterDefUserControlModel.IsEnabled = temp.IsEnabled;
            PredefineParameterDefUserControlModel.CreateStatus = temp.CreateStatus;

            // The init value string and the enum are assigned directly; only the two nodes go
            // through Clone.
            PredefineParameterDefUserControlModel.InitValue = _InitValue;
            PredefineParameterDefUserControlModel.CryptionEnum = _CryptionEnum;

            if (!Equals(_CapabilitiesParameterDefNode, null)) PredefineParameterDefUserControlModel.CapabilitiesParameterDefNode = _CapabilitiesParameterDefNode.Clone();
            if (!Equals(_TicketsParameterInitNode, null)) PredefineParameterDefUserControlModel.TicketsParameterInitNode = _TicketsParameterInitNode.Clone();

            return PredefineParameterDefUserControlModel;
        }

        /// <summary>
        /// Restore 復元メソッド
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        public override void Restore<T>(T model)
        {
            base.Restore(model);

            // model must be a ParameterDefUserControlModelBase or a subclass whenever a node is
            // set, since the as cast yields null otherwise; InitValue and CryptionEnum are changed
            // here only as far as base Restore changes them.
            if (!Equals(_CapabilitiesParameterDefNode, null)) (model as ParameterDefUserControlModelBase).CapabilitiesParameterDefNode = _CapabilitiesParameterDefNode.Clone();
            if (!Equals(_TicketsParameterInitNode, null)) (model as ParameterDefUserControlModelBase).TicketsParameterInitNode = _TicketsParameterInitNode.Clone();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Default
        /// デフォルトか判定する
        /// </summary>
        /// <returns>true: Default、false: Default外</returns>
        public override bool Default()
        {
            bool isDefault = false;

            // Returns true only when base Default is false and no definition node is set; a set
            // node always gives false.
            if (!base.Default() && _CapabilitiesParameterDefNode == null) isDefault = true;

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

            // Same rule, applied to base IsDefault.
            if (!base.IsDefault() && _CapabilitiesParameterDefNode == null) isDefault = true;

            return isDefault;
        }

        /// <summary>
        /// UpdateParameterInitNode
        /// </summary>
        protected virtual void UpdateParameterInitNode()
        {
            // Does nothing here; it is virtual, so subclasses may override it.
            return;    
        }

        /// <summary>
        /// SetModelByCapabilities
        /// Capabilities情報の解釈を行う
        /// </summary>
        /// <returns></returns>
        protected override bool SetModelByCapabilities()
        {
            bool isSuccess = false;

            // Property mapping runs only after base capabilities parsing succeeds, and it reads
            // _CapabilitiesParameterDefNode.Properties without a null check, so the definition
            // node must be set by then.
            if (base.SetModelByCapabilities())
            {
                //プロパティ情報を、モデルから設定する。
                foreach (var propertyNode in _CapabilitiesParameterDefNode.Properties)
                {
                    //リフレクション情報から_SchemaNameに一致するプロパティを取得する。
                    var propInfo = GetType().GetRuntimeProperty(propertyNode.SchemaName);

                    //情報が無い場合
                    if (Equals(propInfo, null))
                    {
                        //ログを出力する
                        LogManager.Log(LogMessage.MSG059);
                        // A definition entry with no matching property is logged with its schema
                        // name and skipped; the rest of the list is still applied. Because GetType
                        // returns the runtime type, names are matched against the concrete
                        // subclass's properties as well as this base's.
                        LogManager.Log("Property", propertyNode.SchemaName, LogEnum.WARN);

                        //ループを継続する。
                        continue;
                    }
                    //型が同じ場合
                    if (propInfo.PropertyType.Equals(propertyNode.PropertyValue.GetType()))
                    {
                        //プロパティを設定する
                        propInfo.SetValue(this, propertyNode.PropertyValue);
                    }
                    //int同士の場合
                    else if (typeof(int).Equals(propInfo.PropertyType) && typeof(string).Equals(propertyNode.PropertyValue.GetType()))
                    {
                        //プロパティ値をint変換し、プロパティを設定する。
                        propInfo.SetValue(this, int.Parse(propertyNode.PropertyValue));
                    }
                    //上記以外
                    else
                    {
                        //ログを出力する
                        LogManager.Log(LogMessage.MSG060);
                        // Reached when the types differ and the pair is not an int property with a
                        // string value, for example a bool property given a string; the entry is
                        // logged with both type names and skipped. The int branch above uses
                        // int.Parse, so the string "3" sets 3 but a non-numeric string throws
                        // FormatException, and a null PropertyValue throws at GetType.
                        LogManager.Log("プロパティの型：", propInfo.PropertyType.ToString(), LogEnum.WARN);
                        LogManager.Log("Modelの型     ：", propertyNode.PropertyValue.GetType().ToString(), LogEnum.WARN);
                    }
                }

                // Success depends only on the base step; skipped or mismatched properties do not
                // make this step fail.
                isSuccess = true;
            }

            return isSuccess;
        }

        /// <summary>
        /// SetModelByTickets
        /// チケット定義情報の解釈を行う
        /// </summary>
        /// <returns></returns>
        protected override bool SetModelByTickets()
        {
            bool isSuccess = false;

            if (base.SetModelByTickets())
            {
                if (!Equals(_TicketsParameterInitNode, null))
                {
                    // The init value is taken only when a tickets init node exists; without one
                    // the step returns false even if base succeeded, and SetupModel stops there.
                    _InitValue = _TicketsParameterInitNode.ParameterInitValue;

                    isSuccess = true;
                }
            }

            return isSuccess;
        }

        #endregion
    }
}
