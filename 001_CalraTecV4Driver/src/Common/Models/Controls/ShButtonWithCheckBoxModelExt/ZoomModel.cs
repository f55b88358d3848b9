/*
 * Zoom control model built on a button-with-checkbox model and driven by the page scaling feature.
 * The capabilities step sorts the page scaling options into an off option, an on option and a
 * second off option. The tickets step turns the selected option into the checkbox state, and the
 * property bag step turns a stored schema name into the default check state. Clone and Restore
 * carry OffOption2 alongside what the base model copies.
 */
using System;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Models.Controls.ShButtonWithCheckBoxModelExt
{
    /// <summary>
    /// Zoomで利用するクラス
    /// </summary>
    internal class ZoomModel : ShButtonWithCheckBoxModel
    {
        /// <summary>
        /// 公開用変数
        /// </summary>
        protected OptionNode _OffOption2;

        /// <summary>
        /// Destructor
        /// </summary>
        ~ZoomModel()
        {
            Dispose();
        }

        #region Property

        /// <summary>
        /// OffOption2 (非公開)
        /// </summary>
        public OptionNode OffOption2
        {
            get
            {
                return _OffOption2;
            }
            set
            {
                _OffOption2 = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// clone
        /// </summary>
        /// <returns>Model</returns>
        public new ZoomModel Clone()
        {
            var ZoomModel = new ZoomModel();

            // The base clone supplies every inherited value, and each node that is set on it is
            // cloned again onto the new ZoomModel; OffOption2 is cloned from this instance because
            // the base type does not hold it.
            var temp = base.Clone();

            ZoomModel.DisplayName = temp.DisplayName;
            ZoomModel.SchemaName = temp.SchemaName;

            ZoomModel.Visibility = temp.Visibility;
            ZoomModel.IsEnabled = temp.IsEnabled;
            ZoomModel.CreateStatus = temp.CreateStatus;

            if (!Object.Equals(temp.CapabilitiesFeatureNode, null)) ZoomModel.CapabilitiesFeatureNode = temp.CapabilitiesFeatureNode.Clone();
            if (!Object.Equals(temp.TicketsFeatureNode, null)) ZoomModel.TicketsFeatureNode = temp.TicketsFeatureNode.Clone();
            if (!Object.Equals(temp.PropertyBagPropertyNode, null)) ZoomModel.PropertyBagPropertyNode = temp.PropertyBagPropertyNode.Clone();

            ZoomModel.CheckBox_IsChecked = temp.CheckBox_IsChecked;
            if (!Object.Equals(temp.OnOption, null)) ZoomModel.OnOption = temp.OnOption.Clone();
            if (!Object.Equals(temp.OffOption, null)) ZoomModel.OffOption = temp.OffOption.Clone();
            ZoomModel.DefaultValue = temp.DefaultValue;
            ZoomModel.Button_Content = temp.Button_Content;
            ZoomModel.Button_IsEnabled = temp.Button_IsEnabled;
            if (!Object.Equals(_OffOption2, null)) ZoomModel.OffOption2 = _OffOption2.Clone();

            return ZoomModel;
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

            // model must be a ZoomModel whenever OffOption2 is set, since the as cast yields null
            // otherwise.
            if (!Object.Equals(_OffOption2, null)) (model as ZoomModel).OffOption2 = _OffOption2.Clone();
        }

        /// <summary>
        /// SetModelByCapabilities
        /// Capabilities情報の解釈を行う
        /// </summary>
        /// <returns></returns>
        protected override bool SetModelByCapabilities()
        {
            var isSuccess = false;

            // Options are matched by schema name; any other page scaling option is ignored, and if
            // a schema appears twice the later clone wins. This override does not call the base
            // capabilities step, and it reads _CapabilitiesFeatureNode without a null check.
            foreach (var optionNode in _CapabilitiesFeatureNode.Options)
            {
                switch (Constants.SchemaName.PageScalingSNExt.GetEnum(optionNode.SchemaName))
                {
                    case Constants.SchemaName.PageScalingSN.NONE:
                        _OffOption = optionNode.Clone();    // スキーマORG
                        break;

                    case Constants.SchemaName.PageScalingSN.CUSTOM_SQUARE:
                        _OnOption = optionNode.Clone();     // 拡大／縮小
                        break;

                    case Constants.SchemaName.PageScalingSN.FIT_APPLICATION_MEDIA_SIZE_TO_PAGE_MEDIA_SIZE:
                        _OffOption2 = optionNode.Clone();   // 用紙サイズ設定
                        break;
                }
            }

            // When the FIT_APPLICATION_MEDIA_SIZE_TO_PAGE_MEDIA_SIZE option is missing but NONE
            // exists, OffOption2 falls back to a clone of OffOption; for example, options NONE and
            // CUSTOM_SQUARE alone still fill all three slots.
            if (Object.Equals(_OffOption2, null) && !Object.Equals(_OffOption, null)) _OffOption2 = _OffOption.Clone();

            // Succeeds only when all three slots are filled, so a feature that lacks a
            // CUSTOM_SQUARE or a NONE option fails this step.
            if (!Object.Equals(_OnOption, null) && !Object.Equals(_OffOption2, null) && !Object.Equals(_OffOption, null)) isSuccess = true;

            return isSuccess;
        }

        /// <summary>
        /// SetModelByTickets
        /// チケット定義情報の解釈を行う
        /// </summary>
        /// <returns></returns>
        protected override bool SetModelByTickets()
        {
            var isSuccess = false;

            // With no selected option, the model is marked unsuccessful, collapsed and inactive
            // before returning false, so it is hidden and disabled rather than shown half built.
            if (Object.Equals(_TicketsFeatureNode.SelectedOption, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("TicketsFeatureNode.SelectedOption", "Null", LogEnum.WARN);

                _CreateStatus = CreateEnum.UNSUCCESS;
                _Visibility = VisibilityEnum.Collapsed;
                _IsEnabled = IsEnabledEnum.NON_ACTIVE;
            }
            else
            {
                var schemaName = Constants.SchemaName.PageScalingSNExt.GetEnum(_TicketsFeatureNode.SelectedOption.SchemaName);
                // The selected option's schema name is mapped to a page scaling value and then to
                // a nullable bool, which ToIsCheckedEnum turns into the checkbox state.
                _CheckBox_IsChecked = ((bool?)Constants.SchemaName.PageScalingSNExt.GetBool(schemaName)).ToIsCheckedEnum();

                isSuccess = true;
            }

            return isSuccess;
        }

        /// <summary>
        /// SetModelByPropertyBag
        /// PropertyBag情報の解釈を行う
        /// </summary>
        /// <returns></returns>
        protected override bool SetModelByPropertyBag()
        {
            // Reads the property bag value as a page scaling schema name and maps it the same way
            // as the ticket selection, into DefaultValue; _PropertyBagPropertyNode must be set,
            // and the step always returns true.
            var schemaName = Constants.SchemaName.PageScalingSNExt.GetEnum(_PropertyBagPropertyNode.PropertyValue);
            _DefaultValue = ((bool?)Constants.SchemaName.PageScalingSNExt.GetBool(schemaName)).ToIsCheckedEnum();

            return true;
        }

        #endregion
    }
}
