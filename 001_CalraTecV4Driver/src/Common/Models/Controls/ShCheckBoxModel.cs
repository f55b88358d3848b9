/*
 * Models an on/off check box bound to a print feature whose options are read as checked or not
 * checked. The state is filled in order: SetModelByCapabilities picks the on and off options and
 * may put the model on hold when an option is constrained by device settings. SetModelByTickets
 * then sets the checked state, and SetModelByPropertyBag sets the default; both read the _OnOption
 * and _CreateStatus left by the first step. Default copies the default into the checked state and
 * writes the matching option into the ticket node, and Clone and Restore copy option nodes as deep
 * clones.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal class ShCheckBoxModel : FeatureUserControlModelBase
    {

        /// <summary>
        /// チェックボックス表示状態
        /// </summary>
        protected IsCheckedEnum _CheckBox_IsChecked;

        /// <summary>
        /// チェック時のオプション
        /// </summary>
        protected OptionNode _OnOption;

        /// <summary>
        /// オフ時のオプション
        /// </summary>
        protected OptionNode _OffOption;

        /// <summary>
        /// デフォルト値
        /// </summary>
        protected IsCheckedEnum _DefaultValue;

        /// <summary>
        /// チェックボックス表示状態
        /// </summary>
        public IsCheckedEnum CheckBox_IsChecked
        {
            get { return _CheckBox_IsChecked; }
            set { _CheckBox_IsChecked = value; }
        }

        /// <summary>
        /// チェック時のオプション
        /// </summary>
        public OptionNode OnOption
        {
            get { return _OnOption; }
            set { _OnOption = value; }
        }

        /// <summary>
        /// オフ時のオプション
        /// </summary>
        public OptionNode OffOption
        {
            get { return _OffOption; }
            set { _OffOption = value; }
        }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public IsCheckedEnum DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~ShCheckBoxModel()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        public ShCheckBoxModel Clone()
        {
            ShCheckBoxModel returnModel = new ShCheckBoxModel();

            // 親プロパティのメンバ
            FeatureUserControlModelBase fucmb = base.Clone();

            returnModel.DisplayName = fucmb.DisplayName;
            returnModel.SchemaName = fucmb.SchemaName;
            returnModel.Visibility = fucmb.Visibility;
            returnModel.IsEnabled = fucmb.IsEnabled;
            returnModel.CreateStatus = fucmb.CreateStatus;

            // Each node is cloned only when present, so a null node in the source is left
            // unassigned in the copy instead of causing an exception.
            if (!Equals(fucmb.CapabilitiesFeatureNode, null))
            {
                returnModel.CapabilitiesFeatureNode = fucmb.CapabilitiesFeatureNode.Clone();
            }

            if (!Equals(fucmb.TicketsFeatureNode, null))
            {
                returnModel.TicketsFeatureNode = fucmb.TicketsFeatureNode.Clone();
            }

            if (!Equals(fucmb.PropertyBagPropertyNode, null))
            {
                returnModel.PropertyBagPropertyNode = fucmb.PropertyBagPropertyNode.Clone();
            }

            returnModel.CheckBox_IsChecked = _CheckBox_IsChecked;
            
            // The options are cloned rather than shared, so changing the copy's options cannot
            // alter this model's options.
            if(!Equals(_OnOption, null))
            {
                returnModel.OnOption = _OnOption.Clone();
            }

            if (!Equals(_OffOption, null))
            {
                returnModel.OffOption = _OffOption.Clone();
            }

            returnModel.DefaultValue = _DefaultValue;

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

            ((ShCheckBoxModel)(object)model).CheckBox_IsChecked = _CheckBox_IsChecked;

            // When the source has no on option, the target keeps whatever option it already held
            // rather than being set to null.
            if (!Equals(_OnOption, null))
            {
                ((ShCheckBoxModel)(object)model).OnOption = _OnOption.Clone();
            }

            if (!Equals(_OffOption, null))
            {
                ((ShCheckBoxModel)(object)model).OffOption = _OffOption.Clone();
            }
            
            ((ShCheckBoxModel)(object)model).DefaultValue = _DefaultValue;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public override bool Default()
        {
            bool result = true;

            // 親の判定
            if (!base.Default())
            {
                // This block runs only when the parent's Default returns false. The default state
                // is copied in, and the ticket's selected option is replaced with a clone of the
                // matching option; for example, a default of CHECKED selects a copy of OnOption.
                CheckBox_IsChecked = _DefaultValue;
                if (Equals(CheckBox_IsChecked, IsCheckedEnum.CHECKED))
                {
                    TicketsFeatureNode.SelectedOption = OnOption.Clone();
                    return result;
                }

                // Any default other than CHECKED selects the off option. TicketsFeatureNode and
                // the chosen option are used here without null checks.
                TicketsFeatureNode.SelectedOption = OffOption.Clone();
            }

            // Returns true whether or not anything was reset.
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
            if (!base.IsDefault() && _CheckBox_IsChecked != _DefaultValue)
            {
                // The model is non-default only when the parent also reports non-default and the
                // checked state differs from the default. If the parent reports default, the check
                // box state is never compared.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Capabilitiesから値を取得する
        /// </summary>
        protected override bool SetModelByCapabilities()
        {
            bool result = false;

            if (!base.SetModelByCapabilities())
            {
                // When the parent fails, the model is closed and false is returned.
                CloseModel();
            }
            else
            {
                // Each capability option is classified by its schema name. Options that map to
                // neither CHECKED nor NON_CHECKED are not stored but still have their constraint
                // checked. If two options map to the same state, the later one replaces the
                // earlier.
                foreach (OptionNode optionNode in _CapabilitiesFeatureNode.Options)
                {

                    IsCheckedEnum enm = IsCheckedEnumExt.ToIsCheckedEnum(optionNode.SchemaName);
                    switch (enm)
                    {
                        case IsCheckedEnum.NON_CHECKED:
                            _OffOption = optionNode.Clone();
                            break;

                        case IsCheckedEnum.CHECKED:
                            _OnOption = optionNode.Clone();
                            break;
                    }

                    ConstrainedEnum constrained = optionNode.Constrained;

                    // A single option constrained by device settings is enough to put the whole
                    // model on hold, visible but not active. Nothing later in the loop resets this
                    // state.
                    if (Equals(constrained, ConstrainedEnum.DEVICE_SETTINGS))
                    {
                        _CreateStatus = CreateEnum.HOLD;
                        _Visibility = VisibilityEnum.Visible;
                        _IsEnabled = IsEnabledEnum.NON_ACTIVE;
                    }
                }
                // Both an on and an off option are required. If either is missing, the model is
                // closed and false is returned, even though the parent succeeded.
                if (Equals(_OnOption, null) || Equals(_OffOption, null))
                {
                    // Optionの必要な項目が存在しない
                    CloseModel();
                    return result;
                }

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Ticketから値を取得する
        /// </summary>
        protected override bool SetModelByTickets()
        {
            bool result = false;

            if (!base.SetModelByTickets())
            {
                CloseModel();
            }
            else
            {
                // A held model ignores the ticket's selection: the state is NON_CHECKED when the
                // on option is constrained by device settings and CHECKED otherwise. _OnOption is
                // used without a null check, so this relies on SetModelByCapabilities having set
                // it.
                if (Equals(_CreateStatus, CreateEnum.HOLD))
                {
                    ConstrainedEnum constrained = _OnOption.Constrained;
                    if (Equals(constrained, ConstrainedEnum.DEVICE_SETTINGS))
                    {
                        _CheckBox_IsChecked = IsCheckedEnum.NON_CHECKED;
                    }
                    else
                    {
                        _CheckBox_IsChecked = IsCheckedEnum.CHECKED;
                    }
                    result = true;
                }
                else
                {
                    // Outside hold, a missing ticket feature node closes the model and returns
                    // false.
                    if (Equals(_TicketsFeatureNode, null))
                    {
                        CloseModel();
                        return result;
                    }
                    OptionNode optionNode = _TicketsFeatureNode.SelectedOption;

                    if (Equals(optionNode, null))
                    {
                        // 選択されているオプションがない場合それはありえないからエラーにしとく
                        LogManager.Log(LogMessage.MSG021);
                        LogManager.Log("TicketsFeatureNode.SelectedOption", "Null", LogEnum.WARN, 1);

                        // Optionの必要な項目が存在しない
                        CloseModel();
                        return result;
                    }
                    string name = optionNode.SchemaName;
                    // The selected option's schema name is mapped back to a checked state. The
                    // model is then marked SUCCESS, visible and active.
                    _CheckBox_IsChecked = IsCheckedEnumExt.ToIsCheckedEnum(name);

                    _CreateStatus = CreateEnum.SUCCESS;
                    _Visibility = VisibilityEnum.Visible;
                    _IsEnabled = IsEnabledEnum.ACTIVE;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// PropertyBagから値を取得する
        /// </summary>
        protected override bool SetModelByPropertyBag()
        {
            bool result = false;

            if (!base.SetModelByPropertyBag())
            {
                CloseModel();
            }
            else
            {
                if (Equals(_CreateStatus, CreateEnum.HOLD))
                {
                    // In hold, the default follows the same constraint rule that SetModelByTickets
                    // uses for the checked state, so a held model's checked state and default
                    // agree.
                    ConstrainedEnum constrained = _OnOption.Constrained;
                    if (Equals(constrained, ConstrainedEnum.DEVICE_SETTINGS))
                    {
                        _DefaultValue = IsCheckedEnum.NON_CHECKED;
                    }
                    else
                    {
                        _DefaultValue = IsCheckedEnum.CHECKED;
                    }
                    result = true;
                }
                else
                {
                    // Otherwise the default comes from the property bag value, mapped with the
                    // same schema-name conversion used for options. _PropertyBagPropertyNode is
                    // used here without a null check.
                    string name = _PropertyBagPropertyNode.PropertyValue;
                    _DefaultValue = IsCheckedEnumExt.ToIsCheckedEnum(name);

                    result = true;
                }
            }

            return result;
        }
    }
}
