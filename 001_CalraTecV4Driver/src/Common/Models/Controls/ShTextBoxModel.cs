/*
 * Models a text box in the UI schema: a current text plus input constraints, on top of the
 * parameter-definition state kept by ParameterDefUserControlModelBase. The Text setter keeps the
 * ticket parameter init node in step by calling UpdateParameterInitNode after each write.
 * SetModelByTickets goes the other direction: it pulls the ticket's init value into _Text through
 * the field, so nothing is pushed back into the node. Default and IsDefault consult the base class
 * first and fall back to DefaultValue only when the base reports false. Clone and Restore copy all
 * of this state, and Clone gives the copy its own clones of the parameter nodes.
 */
using System;
using System.ComponentModel;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    /// =============================================================================
    /// <summary>
    /// テキストボックス UI Schemaモデル
    /// </summary>
    /// =============================================================================
    internal class ShTextBoxModel : ParameterDefUserControlModelBase
    {
        #region メンバ変数
        /// <summary>
        /// The current value of the control. Writing through the Text property also updates the
        /// ticket node. Writing this field directly, as SetModelByTickets does, leaves the node
        /// unchanged.
        /// </summary>
        protected string _Text;
        protected string _DataType;
        protected string _DefaultValue;
        protected string _Mandatory;
        /// <summary>
        /// Ints that are never assigned stay 0. This model stores them and copies them but does not
        /// enforce them.
        /// </summary>
        protected int _MaxLength;
        protected int _MinLength;
        protected string _UnitType;
        /// <summary>
        /// The arrays are stored by reference. Clone and Restore hand the same array instances to
        /// the other model.
        /// </summary>
        protected InputKeysEnum[] _EnableInputKeys;
        protected HotKeyEnum[] _DisableHotKeys;
        #endregion

        #region コンストラクタ
        /// -------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// -------------------------------------------------------------------------
        public ShTextBoxModel() { }
        #endregion

        #region デストラクタ
        /// -------------------------------------------------------------------------
        /// <summary>
        /// デストラクタ
        /// </summary>
        /// -------------------------------------------------------------------------
        ~ShTextBoxModel()
        {
            // Calls the virtual Dispose. Its override in this class does nothing, so finalization
            // does no cleanup.
            Dispose();
        }
        #endregion

#region 入力制御
        /// -------------------------------------------------------------------------
        /// <summary>
        /// データ型が文字列と数文字のテキストボックスの場合
        /// </summary>
        /// -------------------------------------------------------------------------
        public string Text
        {
            get { return _Text; }
            set
            {
                // The field is stored before the node update, because UpdateParameterInitNode
                // reads _Text. With the steps reversed, the node would receive the previous value.
                _Text = value;

                UpdateParameterInitNode();
            }
        }
        #endregion
#region データ型
        /// -------------------------------------------------------------------------
        /// <summary>
        /// データ型
        /// </summary>
        /// -------------------------------------------------------------------------
        public string DataType
        {
            get { return _DataType; }
            // A plain store. No check ties DataType to the other constraints or to the current
            // Text.
            set { _DataType = value; }
        }
        #endregion
#region デフォルト値
        /// -------------------------------------------------------------------------
        /// <summary>
        /// デフォルト値
        /// </summary>
        /// -------------------------------------------------------------------------
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }
        #endregion
#region 必須
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 必須入力か
        /// </summary>
        /// -------------------------------------------------------------------------
        public string Mandatory
        {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }
        #endregion
#region 最大値
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 最大値
        /// </summary>
        /// -------------------------------------------------------------------------
        public int MaxLength
        {
            get { return _MaxLength; }
            set { _MaxLength = value; }
        }
        #endregion
#region 最小値
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 最小値
        /// </summary>
        /// -------------------------------------------------------------------------
        public int MinLength
        {
            get { return _MinLength; }
            set { _MinLength = value; }
        }
        #endregion
#region 単位
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 単位
        /// </summary>
        /// -------------------------------------------------------------------------
        public string UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }
        #endregion
#region 入力許可キー
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 入力許可キー
        /// </summary>
        /// -------------------------------------------------------------------------
        public InputKeysEnum[] EnableInputKeys
        {
            get { return _EnableInputKeys; }
            set { _EnableInputKeys = value; }
        }
        #endregion
#region 禁止ホットキー
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 禁止ホットキー
        /// </summary>
        /// -------------------------------------------------------------------------
        public HotKeyEnum[] DisableHotKeys
        {
            get { return _DisableHotKeys; }
            set { _DisableHotKeys = value; }
        }
        #endregion
#region モデルのクローン
        /// -------------------------------------------------------------------------
        /// <summary>
        /// モデルのクローン
        /// </summary>
        /// -------------------------------------------------------------------------
        public ShTextBoxModel Clone()
        {
            // base.Clone() returns a separate ParameterDefUserControlModelBase. Its display
            // properties, InitValue and CryptionEnum are copied onto the new ShTextBoxModel.
            ShTextBoxModel cloneItem = new ShTextBoxModel();
            ParameterDefUserControlModelBase controlModel = base.Clone();

            cloneItem.DisplayName = controlModel.DisplayName;
            cloneItem.SchemaName = controlModel.SchemaName;
            cloneItem.Visibility = controlModel.Visibility;
            cloneItem.IsEnabled = controlModel.IsEnabled;
            cloneItem.CreateStatus = controlModel.CreateStatus;

            cloneItem.InitValue = controlModel.InitValue;
            cloneItem.CryptionEnum = controlModel.CryptionEnum;
            // Object.Equals(x, null) acts as a null check here. A non-null node is cloned, so
            // edits made through the clone's node do not reach the source; a null node stays null
            // on the clone.
            if (!Object.Equals(controlModel.CapabilitiesParameterDefNode, null))
            {
                cloneItem.CapabilitiesParameterDefNode = controlModel.CapabilitiesParameterDefNode.Clone();
            }
            if (!Object.Equals(controlModel.TicketsParameterInitNode, null))
            {
                cloneItem.TicketsParameterInitNode = controlModel.TicketsParameterInitNode.Clone();
            }

            // Text is assigned after TicketsParameterInitNode. Its setter calls
            // UpdateParameterInitNode, which writes the text into the clone's own node copy. If
            // the order were swapped, that write would happen before the clone had a node of its
            // own.
            cloneItem.Text = _Text;
            cloneItem.DataType = _DataType;
            cloneItem.DefaultValue = _DefaultValue;
            cloneItem.Mandatory = _Mandatory;
            cloneItem.MaxLength = _MaxLength;
            cloneItem.MinLength = _MinLength;
            cloneItem.UnitType = _UnitType;
            // Array references are shared, not duplicated. Changing an element of EnableInputKeys
            // or DisableHotKeys through either model is visible through the other.
            cloneItem.EnableInputKeys = _EnableInputKeys;
            cloneItem.DisableHotKeys = _DisableHotKeys;

            return (cloneItem);
        }
        #endregion
        #region 破棄
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 破棄
        /// </summary>
        /// -------------------------------------------------------------------------
        public override void Dispose()
        {
        }
        #endregion

        #region モデル復元
        /// -------------------------------------------------------------------------
        /// <summary>
        /// モデルの復元
        /// </summary>
        /// <typeparam name="T">過半の型</typeparam>
        /// <param name="model">復元するモデル</param>
        /// -------------------------------------------------------------------------
        public override void Restore<T>(T model)
		{
			// The base restore runs first, then this class's fields are written onto the target.
			// Setting Text on the target runs the target's own UpdateParameterInitNode, so the
			// target's ticket node also receives this instance's text. The target must be a
			// ShTextBoxModel or a subclass, because of the as-casts.
			base.Restore(model);

            (model as ShTextBoxModel).Text = _Text;
            (model as ShTextBoxModel).DataType = _DataType;
            (model as ShTextBoxModel).DefaultValue = _DefaultValue;
            (model as ShTextBoxModel).Mandatory = _Mandatory;
            (model as ShTextBoxModel).MaxLength = _MaxLength;
            (model as ShTextBoxModel).MinLength = _MinLength;
            (model as ShTextBoxModel).UnitType = _UnitType;
            (model as ShTextBoxModel).EnableInputKeys = _EnableInputKeys;
            (model as ShTextBoxModel).DisableHotKeys = _DisableHotKeys;
        }
        #endregion

        #region デフォルト化
        /// -------------------------------------------------------------------------
        /// <summary>
        /// デフォルト化
        /// </summary>
        /// <returns>デフォルト化したらTrue ※初期値を参照する場合等はFalseとする</returns>
        /// -------------------------------------------------------------------------
        public override bool Default()
        {
            // タイトルから参照したのならTrueを返す
            bool isTitleDefaultValue = true;

            // 参照情報1の値を参照
            if(base.Default() == false)
            {
                // このコントロールのデフォルト値を適用
                Text = _DefaultValue;
            }

            // Returns true on every path. When base.Default() reports false, DefaultValue is
            // applied through the Text property rather than the field, so a ticket node, if
            // present, is updated too. For example, with DefaultValue "10" and the base returning
            // false, Text becomes "10" and so does the node's ParameterInitValue.
            return isTitleDefaultValue;
        }
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// デフォルト状態か
        /// </summary>
        /// <returns>デフォルトならTrue</returns>
        /// -----------------------------------------------------------------------------
        public override bool IsDefault()
        {
            // The base answer takes precedence: if it reports default, this method returns true
            // without looking at the text. Only when the base reports false are the texts
            // compared, and C# string != compares contents, not references. For example, with the
            // base false, _Text "3" and _DefaultValue "3", the result is true; with _Text "4" it
            // is false.
            bool isDefault = true;

            // 参照情報1の値を参照
            if(base.IsDefault() == false)
            {

                // 初期値がデフォルト値と異なる場合デフォルトではない
                if( _Text != _DefaultValue)
                {
                    isDefault = false;
                }
            }

            return isDefault;
        }
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// チケットからの設定コントロールのモデルに設定
        /// </summary>
        /// <returns>チケットから設定成功、または変更なしでTrue、失敗ならFalse</returns>
        /// -----------------------------------------------------------------------------
        protected override bool SetModelByTickets()
        {
            // The result is true only when the base found a ticket value. _InitValue is copied
            // into the field rather than through Text, which skips UpdateParameterInitNode, so the
            // value just read from the ticket is not written back into its node. When the base
            // finds nothing, _Text is left unchanged and the method returns false.
            bool isUpdate = false;

            // チケットから値取得
            if (base.SetModelByTickets() == true)
            {
                // コントロールのモデルに値を保存
                this._Text = _InitValue;

                isUpdate = true;
            }
            // チケットに該当がない場合は何もしない
            return isUpdate;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// パラメータの初期値ノードを更新
        /// </summary>
        /// -----------------------------------------------------------------------------
        protected override void UpdateParameterInitNode()
        {
            // Without a ticket node there is nowhere to write, so the update does nothing and
            // _Text still holds the value.
            if (_TicketsParameterInitNode != null)
            {
                _TicketsParameterInitNode.ParameterInitValue = _Text;
            }
        }
        #endregion
    }
}
