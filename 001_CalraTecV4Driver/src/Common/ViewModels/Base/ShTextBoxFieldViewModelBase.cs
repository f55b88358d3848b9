/*
 * Holds a field of ten read-only label strings for display, taken from a ShTextBoxFieldModel. The
 * view model's size and margin come from the ShTextBoxField section of the layout configuration.
 * SetModel stores the model, then asks the base SetModel<> whether it was accepted. Only when it
 * was accepted are the ten strings copied and change notifications raised. There is no edit path:
 * the strings change only by calling SetModel again.
 */
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    internal class ShTextBoxFieldViewModelBase<T> : ControlsViewModelBase<T> where T : ViewModelBase<T>, new()
    {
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
        /// <summary>
        /// Kept even when the base SetModel&lt;&gt; rejects the model, so this property can point
        /// at a model whose strings were never copied.
        /// </summary>
        protected ShTextBoxFieldModel _ShTextBoxFieldModel;

        public ShTextBoxFieldViewModelBase() : base()
        {
            // Margin is read once at construction, while Width and Height below are re-read from
            // the configuration on every get.
            _Margin = _ConfigurationLayout.ShTextBoxField.Margin.Int();
        }

        #region メンバ定義
        /// <summary>
        /// 画面幅
        /// </summary>
        public override int Width
        {
            get { return _ConfigurationLayout.ShTextBoxField.Width.Int(); }
        }
        /// <summary>
        /// 画面高さ
        /// </summary>
        public override int Height
        {
            get { return _ConfigurationLayout.ShTextBoxField.Height.Int(); }
        }

        /// <summary>
        /// TextBlock1
        /// </summary>
        public string TextBlock1_Text
        {
            get { return _TextBlock1_Text; }
        }
        /// <summary>
        /// TextBlock2
        /// </summary>
        public string TextBlock2_Text
        {
            get { return _TextBlock2_Text; }
        }
        /// <summary>
        /// TextBlock3
        /// </summary>
        public string TextBlock3_Text
        {
            get { return _TextBlock3_Text; }
        }
        /// <summary>
        /// TextBlock4
        /// </summary>
        public string TextBlock4_Text
        {
            get { return _TextBlock4_Text; }
        }
        /// <summary>
        /// TextBlock5
        /// </summary>
        public string TextBlock5_Text
        {
            get { return _TextBlock5_Text; }
        }
        /// <summary>
        /// TextBlock6
        /// </summary>
        public string TextBlock6_Text
        {
            get { return _TextBlock6_Text; }
        }
        /// <summary>
        /// TextBlock7
        /// </summary>
        public string TextBlock7_Text
        {
            get { return _TextBlock7_Text; }
        }
        /// <summary>
        /// TextBlock8
        /// </summary>
        public string TextBlock8_Text
        {
            get { return _TextBlock8_Text; }
        }
        /// <summary>
        /// TextBlock9
        /// </summary>
        public string TextBlock9_Text
        {
            get { return _TextBlock9_Text; }
        }
        /// <summary>
        /// TextBlock10
        /// </summary>
        public string TextBlock10_Text
        {
            get { return _TextBlock10_Text; }
        }
        /// <summary>
        /// ShTextBoxFieldModel
        /// </summary>
        public ShTextBoxFieldModel ShTextBoxFieldModel
        {
            get { return _ShTextBoxFieldModel; }
        }

        /// <summary>
        /// The model is stored before validation, so a rejected model still replaces the previous
        /// reference but leaves the old label strings in place.
        /// </summary>
        public void SetModel(ShTextBoxFieldModel model)
        {
            _ShTextBoxFieldModel = model;
            // A false result skips both the copy and the notification, so bound labels keep
            // showing whatever they showed before.
            if (SetModel<ShTextBoxFieldModel>(model))
            {
                _TextBlock1_Text = model.TextBlock1_Text;
                _TextBlock2_Text = model.TextBlock2_Text;
                _TextBlock3_Text = model.TextBlock3_Text;
                _TextBlock4_Text = model.TextBlock4_Text;
                _TextBlock5_Text = model.TextBlock5_Text;
                _TextBlock6_Text = model.TextBlock6_Text;
                _TextBlock7_Text = model.TextBlock7_Text;
                _TextBlock8_Text = model.TextBlock8_Text;
                _TextBlock9_Text = model.TextBlock9_Text;
                _TextBlock10_Text = model.TextBlock10_Text;
                // All ten values are assigned before one notification pass, so the view never sees
                // a partly copied set.
                SetPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        /// Adds the ten label names to the base notifications so bindings to TextBlock1_Text
        /// through TextBlock10_Text refresh together.
        /// </summary>
        protected override void SetPropertyChanged()
        {
            base.SetPropertyChanged();
            var list = new System.Collections.Generic.List<string>();
            // The bound i < 11 yields exactly "TextBlock1_Text" … "TextBlock10_Text"; the built
            // names must match the property names character for character, and an added label
            // needs both a new property and a wider bound.
            for (int i = 1; i < 11; i++)
            {
                list.Add("TextBlock" + i + "_Text");
            }
            // The names are sent as one array, so a single call raises every label change.
            SendPropertyChanged(list.ToArray());
        }
    }
}
