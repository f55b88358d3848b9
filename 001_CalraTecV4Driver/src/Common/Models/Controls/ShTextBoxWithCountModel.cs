/*
 * Extends the text box model with a count: a selected unit, a default unit, a table of
 * unit-to-number pairs, and integer range values. Clone first takes a full ShTextBoxModel clone
 * from the base class, copies its values onto a new instance, and then adds this class's own
 * fields. Restore chains to the base so the text box state is written first and the count fields
 * after it. Default and IsDefault extend the base results with the unit: IsDefault requires both
 * the base state and the unit to match their defaults. GetUnitValue looks up the number paired
 * with a unit in Units, and CreateXElement yields no element.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;
using System;
using System.ComponentModel;

using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    /// =============================================================================
    /// <summary>
    /// 数量テキストボックス ※ShTextBoxModelを継承
    /// </summary>
    /// =============================================================================
    internal class ShTextBoxWithCountModel : ShTextBoxModel, IRange
    {
        #region メンバ変数
        private string _RangeFormat;
        private UnitEnum _Unit;
        private UnitEnum _DefaultUnit;
        /// <summary>
        /// Pairs of a unit and its number, searched front to back by GetUnitValue. The array and
        /// its tuples are shared by reference with clones and restored models.
        /// </summary>
        protected Tuple<UnitEnum, int>[] _Units;
        protected int _MaxValue;
        protected int _MinValue;
        protected int _Multiple;
        /// <summary>
        /// Starts as Collapsed. Clone and Restore carry the current value across, so a copy shows
        /// or hides the range area just as the source does.
        /// </summary>
        private VisibilityEnum _RangeVisibility = VisibilityEnum.Collapsed;
        #endregion

        #region コンストラクタ
        /// -------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// -------------------------------------------------------------------------
        public ShTextBoxWithCountModel() { }
        #endregion

        #region デストラクタ
        /// -------------------------------------------------------------------------
        /// <summary>
        /// デストラクタ
        /// </summary>
        /// -------------------------------------------------------------------------
        ~ShTextBoxWithCountModel()
        {
            // Calls the virtual Dispose, which is empty in this class, so no cleanup happens on
            // finalization.
            Dispose();
        }
        #endregion
        #region 有効範囲の指定 ※Schemaには存在するが未使用
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 有効範囲の指定
        /// </summary>
        /// -------------------------------------------------------------------------
        public string RangeFormat
        {
            get { return _RangeFormat; }
            set { _RangeFormat = value; }
        }
        #endregion
#region 在庫切れなどのメッセージを表示する領域の表示制御
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 在庫切れなどのメッセージを表示する領域の表示制御
        /// </summary>
        /// -------------------------------------------------------------------------
        public VisibilityEnum RangeVisibility
        {
            get { return _RangeVisibility; }
            set { _RangeVisibility = value; }
        }
        #endregion
#region サイズ指定
        /// -------------------------------------------------------------------------
        /// <summary>
        /// サイズ指定
        /// </summary>
        /// -------------------------------------------------------------------------
        public UnitEnum Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        #endregion
#region デフォルトサイズ指定
        /// -------------------------------------------------------------------------
        /// <summary>
        /// デフォルトサイズ指定
        /// </summary>
        /// -------------------------------------------------------------------------
        public UnitEnum DefaultUnit
        {
            get { return _DefaultUnit; }
            set { _DefaultUnit = value; }
        }
        #endregion
#region サイズ
        /// -------------------------------------------------------------------------
        /// <summary>
        /// サイズ
        /// </summary>
        /// -------------------------------------------------------------------------
        public Tuple<UnitEnum, int>[] Units
        {
            get { return _Units; }
            set { _Units = value; }
        }
        #endregion
#region 最大値
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 最大値
        /// </summary>
        /// -------------------------------------------------------------------------
        public int MaxValue
        {
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }
        #endregion
#region 最小値
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 最小値
        /// </summary>
        /// -------------------------------------------------------------------------
        public int MinValue
        {
            get { return _MinValue; }
            set { _MinValue = value; }
        }
        #endregion
#region 数量リピート時の実数値
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 数量リピート時の実数値
        /// </summary>
        /// -------------------------------------------------------------------------
        public int Multiple
        {
            get { return _Multiple; }
            // A plain store. No code here relates Multiple to MaxValue, MinValue or the current
            // Text.
            set { _Multiple = value; }
        }
        #endregion

        #region モデルのクローン
        /// -------------------------------------------------------------------------
        /// <summary>
        /// モデルのクローン
        /// </summary>
        /// -------------------------------------------------------------------------
        public ShTextBoxWithCountModel Clone()
        {
            // base.Clone() here is ShTextBoxModel.Clone, which already returns a complete
            // ShTextBoxModel with cloned nodes. That object's values are copied onto a new
            // ShTextBoxWithCountModel, because the base result cannot be converted to this
            // subclass.
            ShTextBoxWithCountModel cloneItem = new ShTextBoxWithCountModel();
            ShTextBoxModel controlModel = base.Clone();

            cloneItem.DisplayName = controlModel.DisplayName;
            cloneItem.SchemaName = controlModel.SchemaName;
            cloneItem.Visibility = controlModel.Visibility;
            cloneItem.IsEnabled = controlModel.IsEnabled;
            cloneItem.CreateStatus = controlModel.CreateStatus;

            cloneItem.InitValue = controlModel.InitValue;
            cloneItem.CryptionEnum = controlModel.CryptionEnum;
            // The nodes are cloned again from the base clone's copies. The final clone's nodes are
            // therefore separate objects from both the source's nodes and the temporary base
            // clone's nodes.
            if (!Object.Equals(controlModel.CapabilitiesParameterDefNode, null))
            {
                cloneItem.CapabilitiesParameterDefNode = controlModel.CapabilitiesParameterDefNode.Clone();
            }
            if (!Object.Equals(controlModel.TicketsParameterInitNode, null))
            {
                cloneItem.TicketsParameterInitNode = controlModel.TicketsParameterInitNode.Clone();
            }

            // As in the base Clone, Text is set after the ticket node, so the inherited setter
            // pushes the text into this clone's own node.
            cloneItem.Text = controlModel.Text;
            cloneItem.DataType = controlModel.DataType;
            cloneItem.DefaultValue = controlModel.DefaultValue;
            cloneItem.Mandatory = controlModel.Mandatory;
            cloneItem.MaxLength = controlModel.MaxLength;
            cloneItem.MinLength = controlModel.MinLength;
            cloneItem.UnitType = controlModel.UnitType;
            cloneItem.EnableInputKeys = controlModel.EnableInputKeys;
            // DefaultUnit is copied from this instance.
            cloneItem.DefaultUnit = _DefaultUnit;
            cloneItem.DisableHotKeys = controlModel.DisableHotKeys;

            // The count-specific fields come from this instance. Units is an array reference, so
            // the clone and the source share one Units array, while the tuples in it are
            // immutable.
            cloneItem.RangeFormat = _RangeFormat;
            cloneItem.RangeVisibility = _RangeVisibility;
            cloneItem.Unit = _Unit;
            cloneItem.Units = _Units;
            cloneItem.MaxValue = _MaxValue;
            cloneItem.MinValue = _MinValue;
            cloneItem.Multiple = _Multiple;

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
            // ShTextBoxModel.Restore runs first, which covers the text box fields and, through its
            // own base call, the common state. This class's range and unit fields are written onto
            // the target after that. The target must be a ShTextBoxWithCountModel, because of the
            // as-casts.
            base.Restore(model);

            (model as ShTextBoxWithCountModel).RangeFormat = _RangeFormat;
            (model as ShTextBoxWithCountModel).RangeVisibility = _RangeVisibility;
            (model as ShTextBoxWithCountModel).Unit = _Unit;
            (model as ShTextBoxWithCountModel).Units = _Units;
            (model as ShTextBoxWithCountModel).MaxValue = _MaxValue;
            (model as ShTextBoxWithCountModel).MinValue = _MinValue;
            (model as ShTextBoxWithCountModel).Multiple = _Multiple;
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
            if (base.Default() == false)
            {
                _Unit = DefaultUnit;
            }

            // Returns true on every path. _Unit is reset to DefaultUnit only when the base Default
            // reports false; otherwise the current unit is kept.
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
            // Both the base state and the unit must be at their defaults for a true result. For
            // example, if the base reports true but _Unit differs from _DefaultUnit, the result is
            // false. If the base reports false, the units are never compared.
            bool isDefault = true;

            // 参照情報1の値を参照
            if (base.IsDefault() == false)
            {
                isDefault = false;
            }
            else
            {
                // 初期値がデフォルト値と異なる場合デフォルトではない
                if (_Unit != _DefaultUnit)
                {
                    isDefault = false;
                }
            }

            return isDefault;
        }
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// パラメータ定義ノードを作成
        /// </summary>
        /// <returns>作成に成功したらTrue</returns>
        /// -----------------------------------------------------------------------------
        public override bool CreateXElement(out XElement xElement)
        {
            bool isAppended = false;

            // The out parameter must be assigned on every path, so it is set to null. The false
            // return tells callers that no element was produced for this control.
            xElement = null;

            return isAppended;
        }




        /// <summary>
        /// Tupleで構成された UnitArray から対象の UnitEnum の数値を取得
        /// </summary>
        /// <param name="unitEnum">取得したい単位</param>
        /// <returns></returns>
        public int GetUnitValue(UnitEnum unitEnum)
        {
            // The search is linear and the first matching pair wins. For example, with Units
            // holding (U1, 10), (U2, 20) and (U2, 30), a request for U2 returns 20. A unit with no
            // pair returns 0, so 0 cannot be told apart from a pair whose stored number is 0.
            int unitValue = 0;

            // _Units must be assigned before this is called, because foreach dereferences it. An
            // empty array skips the loop and yields 0.
            foreach (var unitPair in _Units)
            {
                if (unitPair.Item1 == unitEnum) {
                    unitValue = unitPair.Item2;
                    // Leaving the loop on the first match keeps later pairs for the same unit from
                    // overwriting the result.
                    break;
                }
            }

            // Holds either the number from the first matching pair or the starting 0 when no pair
            // matched.
            return unitValue;
        }

        #endregion
    }
}
