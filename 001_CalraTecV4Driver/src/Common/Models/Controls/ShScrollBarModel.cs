/*
 * Models a numeric scroll bar bound to a parameter definition, holding the current value, its
 * limits, a step, a unit and a default kept as a string. Setting Value through the property also
 * writes the number into the ticket's parameter init node via UpdateParameterInitNode; direct
 * writes to _Value do not. SetModelByTickets fills the value from the init value, or from the
 * default, once the parent succeeds. Default and IsDefault restore or compare the value against
 * the parsed default string. Clone and Restore copy the value, minimum, maximum, step, unit and
 * type fields, and Clone also deep-copies the definition and init nodes.
 */
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using System;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal class ShScrollBarModel : ParameterDefUserControlModelBase
    {
        /// <summary>
        /// 現在地
        /// </summary>
        protected int _Value;

        /// <summary>
        /// デフォルト値
        /// </summary>
        protected string _DefaultValue;

        /// <summary>
        /// 最大値
        /// </summary>
        protected int _MaxValue;

        /// <summary>
        /// 最小値
        /// </summary>
        protected int _MinValue;

        /// <summary>
        /// オフセット値
        /// </summary>
        protected int _OffsetValue;

        /// <summary>
        /// ステップ値
        /// </summary>
        protected int _Multiple;

        /// <summary>
        /// 単位
        /// </summary>
        protected string _UnitType;

        /// <summary>
        /// 必須
        /// </summary>
        protected string _Mandatory;

        /// <summary>
        /// 数値データ型
        /// </summary>
        protected string _DataType;

        /// <summary>
        /// 現在地
        /// </summary>
        public int Value
        {
            get { return _Value; }
            set
            {
                // The field is stored before the node update so that the node receives the new
                // number; for example, setting 12 writes "12" into the init node when one exists.
                _Value = value;
                UpdateParameterInitNode();
            }
        }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }


        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxValue
        {
            // The limits are stored as given. Nothing here clamps Value between MinValue and
            // MaxValue or checks that MinValue is not above MaxValue.
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public int MinValue
        {
            get { return _MinValue; }
            set { _MinValue = value; }
        }

        /// <summary>
        /// オフセット値
        /// </summary>
        public int OffsetValue
        {
            get { return _OffsetValue; }
            set { _OffsetValue = value; }
        }

        /// <summary>
        /// ステップ値
        /// </summary>
        public int Multiple
        {
            // The step is only stored; Value is not snapped to a multiple of it here.
            get { return _Multiple; }
            set { _Multiple = value; }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        /// <summary>
        /// 必須
        /// </summary>
        public string Mandatory
        {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }

        /// <summary>
        /// 数値データ型
        /// </summary>
        public string DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~ShScrollBarModel()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        public ShScrollBarModel Clone()
        {
            // Clone is not marked override, so it hides the parent's method and returns this type.
            ShScrollBarModel returnModel = new ShScrollBarModel();

            // 親プロパティのメンバ
            ParameterDefUserControlModelBase pducmb = base.Clone();

            returnModel.DisplayName = pducmb.DisplayName;
            returnModel.SchemaName = pducmb.SchemaName;
            returnModel.Visibility = pducmb.Visibility;
            returnModel.IsEnabled = pducmb.IsEnabled;
            returnModel.CreateStatus = pducmb.CreateStatus;
            returnModel.InitValue = pducmb.InitValue;
            returnModel.CryptionEnum = pducmb.CryptionEnum;
            // The definition and init nodes are deep-copied when present, so the copy edits its
            // own nodes.
            if (!object.Equals(pducmb.CapabilitiesParameterDefNode, null))
            {
                returnModel.CapabilitiesParameterDefNode = pducmb.CapabilitiesParameterDefNode.Clone();
            }
            if (!object.Equals(pducmb.TicketsParameterInitNode, null))
            {
                returnModel.TicketsParameterInitNode = pducmb.TicketsParameterInitNode.Clone();
            }

            // Value is assigned through its property after TicketsParameterInitNode has been set.
            // The setter therefore writes this value into the copy's cloned init node, not into
            // this model's node.
            returnModel.Value = _Value;
            returnModel.DefaultValue = _DefaultValue;
            returnModel.MaxValue = _MaxValue;
            returnModel.MinValue = _MinValue;
            returnModel.Multiple = _Multiple;
            returnModel.UnitType = _UnitType;
            returnModel.Mandatory = _Mandatory;
            returnModel.DataType = _DataType;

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

            ((ShScrollBarModel)(object)model).Value = _Value;
            ((ShScrollBarModel)(object)model).DefaultValue = _DefaultValue;
            ((ShScrollBarModel)(object)model).MaxValue = _MaxValue;
            ((ShScrollBarModel)(object)model).MinValue = _MinValue;
            ((ShScrollBarModel)(object)model).Multiple = _Multiple;
            ((ShScrollBarModel)(object)model).UnitType = _UnitType;
            ((ShScrollBarModel)(object)model).Mandatory = _Mandatory;
            ((ShScrollBarModel)(object)model).DataType = _DataType;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public override bool Default()
        {
            bool result = true;

            if (!base.Default() && !string.IsNullOrWhiteSpace(_DefaultValue))
            {
                // Runs only when the parent's Default returns false and a non-blank default
                // exists. Going through the Value property also pushes the parsed default into the
                // ticket init node.
                Value = LayoutBaseExt.Int(_DefaultValue, 0);
            }

            return result;
        }

        /// <summary>
        /// デフォルト状態かの判定をする
        /// </summary>
        /// <returns></returns>
        public override bool IsDefault()
        {
            bool result = true;

            // 親の判定
            if (!base.IsDefault())
            {
                // デフォルト値の参照
                if (_Value != LayoutBaseExt.Int(_DefaultValue, 0))
                {
                    // The value counts as non-default only when the parent says non-default and
                    // the value differs from the default parsed by LayoutBaseExt.Int. For example,
                    // a value of 5 with a default of "5" stays default.
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Ticketから値を取得する
        /// </summary>
        protected override bool SetModelByTickets()
        {
            bool result = false;
            if (base.SetModelByTickets())
            {
                // The field is written directly, so the init node is not rewritten with the value
                // that was just read from it or from the default.
                _Value = GetInitOrDefault();

                result = true;
            }

            return result;
        }

        /// <summary>
        /// 保持しているノードを更新する
        /// </summary>
        protected override void UpdateParameterInitNode()
        {
            // Without an init node there is nothing to update, and the value exists only in the
            // model.
            if (!Equals(_TicketsParameterInitNode, null))
            {
                _TicketsParameterInitNode.ParameterInitValue = _Value.ToString();
            }
        }

        /// <summary>
        /// 初期値なかったらデフォルトを取得する
        /// </summary>
        private int GetInitOrDefault()
        {
            int result = 0;

            try
            {
                // The default is parsed first so that it applies when no init value is present. If
                // the default is unparsable, the result is 0 unless an init value is present.
                int.TryParse(_DefaultValue, out result);

                if (!string.IsNullOrWhiteSpace(_InitValue))
                {
                    // A non-blank init value that is not a valid int makes int.Parse throw. The
                    // error is logged and the already parsed default is returned; for example,
                    // default "5" with init "abc" gives 5, while init "7" gives 7.
                    result = int.Parse(_InitValue);
                }
            }
            catch (Exception exc)
            {
                LogManager.Log(LogMessage.MSG012);
                LogManager.Log(exc);
            }

            return result;
        }
    }
}
