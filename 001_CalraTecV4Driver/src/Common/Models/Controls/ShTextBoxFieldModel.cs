/*
 * Holds ten independent text strings for an input-column control, on top of the display state kept
 * by UserControlModelBase. Clone builds a fresh instance: it takes the five common properties from
 * the base class's own Clone and then copies the ten texts across. Restore goes the other way and
 * writes this instance's state into a model passed in, calling the base version first so the
 * common properties land before the texts. Dispose has no work to do here, and the finalizer only
 * calls it.
 */
using System.ComponentModel;

using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    /// =============================================================================
    /// <summary>
    /// 入力カラム UI Schemaモデル
    /// </summary>
    /// =============================================================================
    internal class ShTextBoxFieldModel : UserControlModelBase
    {
        /// <summary>
        /// Protected backing fields for the ten text properties. Subclasses can read or write them
        /// directly, which has the same effect as the properties because the accessors add no
        /// logic. Any slot left unset stays null.
        /// </summary>
        protected string _TextBlock1_Text;
        protected string _TextBlock2_Text;
        protected string _TextBlock3_Text;
        protected string _TextBlock4_Text;
        protected string _TextBlock5_Text;
        protected string _TextBlock6_Text;
        protected string _TextBlock7_Text;
        protected string _TextBlock8_Text;
        protected string _TextBlock9_Text;
        protected string _TextBlock10_Text;

        #region デストラクタ
        /// -------------------------------------------------------------------------
        /// <summary>
        /// デストラクタ
        /// </summary>
        /// -------------------------------------------------------------------------
        ~ShTextBoxFieldModel()
        {
            // Dispose is virtual, so the finalizer runs the most-derived override. In this class
            // that override is empty, so finalization releases nothing.
            Dispose();
        }
        #endregion

        #region 行番号40（色名１）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号40（色名１）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock1_Text
        {
            // A plain pass-through. The setter stores the value as given, with no validation and
            // no side effects, and accepts null or empty strings.
            get { return _TextBlock1_Text; }
            set { _TextBlock1_Text = value; }
        }
        #endregion

        #region 行番号41（色名２）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号41（色名２）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock2_Text
        {
            get { return _TextBlock2_Text; }
            set { _TextBlock2_Text = value; }
        }
        #endregion

        #region 行番号42（色名３）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号42（色名３）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock3_Text
        {
            get { return _TextBlock3_Text; }
            set { _TextBlock3_Text = value; }
        }
        #endregion

        #region 行番号43（色名４）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号43（色名４）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock4_Text
        {
            get { return _TextBlock4_Text; }
            set { _TextBlock4_Text = value; }
        }
        #endregion

        #region 行番号44（色名５）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号44（色名５）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock5_Text
        {
            get { return _TextBlock5_Text; }
            set { _TextBlock5_Text = value; }
        }
        #endregion

        #region 行番号60（機種名１）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号60（機種名１）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock6_Text
        {
            // Slots 6 to 10 follow the same pattern as slots 1 to 5. No code links one slot to
            // another, so each is read and written independently.
            get { return _TextBlock6_Text; }
            set { _TextBlock6_Text = value; }
        }
        #endregion

        #region 行番号61（機種名２）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号61（機種名２）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock7_Text
        {
            get { return _TextBlock7_Text; }
            set { _TextBlock7_Text = value; }
        }
        #endregion

        #region 行番号62（機種名３）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号62（機種名３）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock8_Text
        {
            get { return _TextBlock8_Text; }
            set { _TextBlock8_Text = value; }
        }
        #endregion

        #region 行番号63（機種名４）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号63（機種名４）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock9_Text
        {
            get { return _TextBlock9_Text; }
            set { _TextBlock9_Text = value; }
        }
        #endregion

        #region 行番号64（機種名５）
        /// -------------------------------------------------------------------------
        /// <summary>
        /// 行番号6４（機種名５）
        /// </summary>
        /// -------------------------------------------------------------------------
        public string TextBlock10_Text
        {
            get { return _TextBlock10_Text; }
            set { _TextBlock10_Text = value; }
        }
        #endregion



        #region モデルのクローン
        /// -------------------------------------------------------------------------
        /// <summary>
        /// モデルのクローン
        /// </summary>
        /// -------------------------------------------------------------------------
        public ShTextBoxFieldModel Clone()
        {
            // The new instance starts with every field at its default. Everything it ends up
            // holding is assigned explicitly below.
            ShTextBoxFieldModel cloneItem = new ShTextBoxFieldModel();
            UserControlModelBase controlModel = base.Clone();

            // base.Clone() returns a separate UserControlModelBase, and only these five properties
            // are read from it onto the new instance. That temporary base copy is never returned,
            // so it goes out of use when the method ends.
            cloneItem.DisplayName = controlModel.DisplayName;
            cloneItem.SchemaName = controlModel.SchemaName;
            cloneItem.Visibility = controlModel.Visibility;
            cloneItem.IsEnabled = controlModel.IsEnabled;
            cloneItem.CreateStatus = controlModel.CreateStatus;

            // Strings are immutable, so copying the references gives the clone values that cannot
            // be changed through the source. Assigning a new text to either object later does not
            // affect the other.
            cloneItem.TextBlock1_Text = _TextBlock1_Text;
            cloneItem.TextBlock2_Text = _TextBlock2_Text;
            cloneItem.TextBlock3_Text = _TextBlock3_Text;
            cloneItem.TextBlock4_Text = _TextBlock4_Text;
            cloneItem.TextBlock5_Text = _TextBlock5_Text;
            cloneItem.TextBlock6_Text = _TextBlock6_Text;
            cloneItem.TextBlock7_Text = _TextBlock7_Text;
            cloneItem.TextBlock8_Text = _TextBlock8_Text;
            cloneItem.TextBlock9_Text = _TextBlock9_Text;
            cloneItem.TextBlock10_Text = _TextBlock10_Text;

            // The returned object is typed as ShTextBoxFieldModel, so callers get all ten text
            // properties without a cast.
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
            // The base state is written first and the ten texts after it. The target must be a
            // ShTextBoxFieldModel or a subclass, because every line below casts it with as and
            // writes through the result.
            base.Restore(model);

            (model as ShTextBoxFieldModel).TextBlock1_Text = _TextBlock1_Text;
            (model as ShTextBoxFieldModel).TextBlock2_Text = _TextBlock2_Text;
            (model as ShTextBoxFieldModel).TextBlock3_Text = _TextBlock3_Text;
            (model as ShTextBoxFieldModel).TextBlock4_Text = _TextBlock4_Text;
            (model as ShTextBoxFieldModel).TextBlock5_Text = _TextBlock5_Text;
            (model as ShTextBoxFieldModel).TextBlock6_Text = _TextBlock6_Text;
            (model as ShTextBoxFieldModel).TextBlock7_Text = _TextBlock7_Text;
            (model as ShTextBoxFieldModel).TextBlock8_Text = _TextBlock8_Text;
            (model as ShTextBoxFieldModel).TextBlock9_Text = _TextBlock9_Text;
            (model as ShTextBoxFieldModel).TextBlock10_Text = _TextBlock10_Text;
        }
        #endregion

    }
}
