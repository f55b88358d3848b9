/*
 * Keeps a count text box value between a minimum and a maximum and steps it by a fixed multiple,
 * where the limits and the step can each differ for inch and millimetre units. The first SetRange
 * call reads per-unit overrides from two property bags into the inch and milli fields. After that,
 * GetMaxMin and GetMultiple pick the value for the current _Unit. SetRange clamps the model text
 * through CheckRange and rebuilds the range label. OnCount uses CheckMaxMin to stop a step that
 * already sits on a limit, then adds or subtracts the multiple and clamps again. The inch and
 * milli fields stay 0 until that first SetRange, so a range check or count step made before it
 * uses 0 for inch and milli units.
 */
using System;
using System.Collections.Generic;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Base.Ext
{
    /// <summary>
    /// 各ShTextBoxWithCountのViewModel基本情報
    /// </summary>
    /// <remarks>
    /// interface：IShTextBoxWithCountViewModelInterface
    /// <br/> ShTextBoxWithCountViewModelBaseで動きが変わる関数
    /// <br/> ■SetRange(ShTextBoxWithCountModel model)
    ///    []SetMaxMin(short value)
    ///    []CheckRange(double value)
    /// <br/> ■OnCount(string parameter, double value)
    ///    []CheckMaxMin(double value, int sign)
    /// <br/>
    /// <br/> ShTextBoxWithCountViewModelBaseでは使用していない関数
    /// <br/> ■Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent applyDisplayEvent = null)
    ///    via:ControlsViewModelBase
    ///    []SetApplyDisplayEvent()
    /// </remarks>
    internal class ShTextBoxWithCountViewModelBase_MaxMin<T> : ShTextBoxWithCountViewModelBase<T> where T : ControlsViewModelBase<T>, new()
    {
        #region インスタンス変数定義
        /// <summary>
        /// 初回フラグ
        /// </summary>
        protected bool _FirstFlag = false;

        /// <summary>
        /// インチ系の最大値
        /// </summary>
        protected double _MaxValueInch = 0;

        /// <summary>
        /// ミリ系の最大値
        /// </summary>
        protected double _MaxValueMilli = 0;

        /// <summary>
        /// インチ系の最小値
        /// </summary>
        protected double _MinValueInch = 0;

        /// <summary>
        /// ミリ系の最小値
        /// </summary>
        protected double _MinValueMilli = 0;

        /// <summary>
        /// インチ系の倍数
        /// </summary>
        protected double _MultipleInch = 0;

        /// <summary>
        /// ミリ系の倍数
        /// </summary>
        protected double _MultipleMilli = 0;
        #endregion

        #region ShTextBoxWithCountViewModelBaseで動きが変わる関数
        /// <summary>
        /// 数値および単位の更新、数値の再構成
        /// </summary>
        /// <param name="model">対象モデル</param>
        protected override void SetRange(ShTextBoxWithCountModel model)
        {
            // 初回補正
            if (!_FirstFlag)
            {
                // 最大／最小の補正（前排出検知値の処理）
                CorrectionMaxMin(model);

                // 倍数の補正
                CorrectionMultiple(model);

                // Set only after both corrections, so the property bags are read once per
                // instance; later calls keep the stored inch and milli values even if the bags
                // change.
                _FirstFlag = true;
            }

            // Whatever was typed is parsed here and then replaced by the clamped result.
            double value = model.Text.ToDouble();

            // 範囲チェック（数値処理を含む）
            _Text = CheckRange(value);

            // The displayed text and the parameter's initial value both get the same clamped
            // string, so they agree after every SetRange.
            model.Text = _Text;
            model.TicketsParameterInitNode.ParameterInitValue = _Text;
            // Cleared first, so a hidden range or a failed Format leaves no label from an earlier
            // call.
            _Range = string.Empty;
            if (object.Equals(model.RangeVisibility, VisibilityEnum.Visible))
            {
                // 処理で使用する単位での最大／最小値を取得
                double maxValue = 0;
                double minValue = 0;
                GetMaxMin(out maxValue, out minValue);

                // The limits go through ConvertFromMicron with the model's unit and _Order for the
                // label only; clamping itself works on the unconverted numbers.
                string min = minValue.ToString().ConvertFromMicron(model.Unit, _Order);
                string max = maxValue.ToString().ConvertFromMicron(model.Unit, _Order);
                string range = string.Empty;
                // _Range is replaced only when Format returns true, otherwise it stays empty.
                if (model.RangeFormat.Format(out range, min, max))
                {
                    _Range = range;
                }
            }
        }

        /// <summary>
        /// 設定値の範囲チェック
        /// </summary>
        /// <param name="value">チェック用数値</param>
        /// <returns>指定範囲内の数値</returns>
        protected override string CheckRange(double value)
        {
            // 処理で使用する単位での最大／最小値を取得
            double maxValue = 0;
            double minValue = 0;
            // Example with max 100 and min 10: 150 returns "100", 5 returns "10", 42 returns "42",
            // and a value equal to a limit passes unchanged.
            GetMaxMin(out maxValue, out minValue);

            // 範囲チェック
            if (maxValue < value)
            {
                value = maxValue;
            }
            else if (value < minValue)
            {
                value = minValue;
            }

            // The plain double ToString is returned, with no rounding to the multiple.
            return value.ToString();
        }

        /// <summary>
        /// カウントアップまたはカウントダウンの最大／最小値チェック
        /// </summary>
        /// <param name="value">チェック用数値</param>
        /// <param name="sign">符号（1 カウントアップ：-1 カウントダウン）</param>
        /// <returns>最大／最小値に達してるかの判断値（達していたらtrue）</returns>
        protected override bool CheckMaxMin(double value, int sign)
        {
            // 処理で使用する単位での最大／最小値を取得
            double maxValue = 0;
            double minValue = 0;
            GetMaxMin(out maxValue, out minValue);

            // 最大／最小値チェック
            bool result = false;
            // This is an exact equality test, not >=. For example, with max 100 and value 105, an
            // up step returns false, so OnCount still steps and CheckRange pulls the result back
            // to 100. A sign other than 1 or -1 always gives false.
            if ((sign == 1) && (value == maxValue))
            {
                result = true;
            }
            else if ((sign == -1) && (value == minValue))
            {
                result = true;
            }

            return result;
        }
        #endregion
        #region 本ファイル(ViewModelBase_MaxMin.cs)にのみ存在する独自関数
        /// <summary>
        /// 初回補正：最大／最小の補正（前排出検知値の処理）
        /// </summary>
        /// <param name="model">対象モデル</param>
        private void CorrectionMaxMin(ShTextBoxWithCountModel model)
        {
            string schemaName = model.SchemaName;

            // Each key is the schema name, the enum's prefix, the base limit value and the enum's
            // suffix, so a stored override belongs to both the schema and the current base limit.
            List<string> inKeys = new List<string>();
            Tuple<string, string> tuple = null;
            tuple = MaxMinEnumExt.GetTuple(MaxMinEnum.MAX_INCH);
            inKeys.Add(schemaName + tuple.Item1 + _MaxValue + tuple.Item2);
            tuple = MaxMinEnumExt.GetTuple(MaxMinEnum.MAX_MILLI);
            inKeys.Add(schemaName + tuple.Item1 + _MaxValue + tuple.Item2);
            tuple = MaxMinEnumExt.GetTuple(MaxMinEnum.MIN_INCH);
            inKeys.Add(schemaName + tuple.Item1 + _MinValue + tuple.Item2);
            tuple = MaxMinEnumExt.GetTuple(MaxMinEnum.MIN_MILLI);
            inKeys.Add(schemaName + tuple.Item1 + _MinValue + tuple.Item2);

            // Filled by GetString; only keys present in it change a field.
            Dictionary<string, string> outValues = new Dictionary<string, string>();
            // The base values are copied in before the lookup, so all four fields hold them
            // even when the lookup fails.
            _MaxValueInch = _MaxValue;
            _MaxValueMilli = _MaxValue;
            _MinValueInch = _MinValue;
            _MinValueMilli = _MinValue;
            // The limit overrides come from the queue property bag; a false return leaves the base
            // values copied in above.
            if (PropertyBagManagerQueue.Instance.GetString(inKeys, out outValues))
            {
                foreach (string key in inKeys)
                {
                    // A key absent from the result leaves that field at its base value.
                    if (outValues.ContainsKey(key))
                    {
                        // Removing the schema name and the base max and min text leaves the prefix
                        // and suffix pair, which GetEnum maps back to one of the four MaxMinEnum
                        // cases.
                        string keyMaxMin = key.Replace(schemaName, "").Replace(_MaxValue.ToString(), "").Replace(_MinValue.ToString(), "");
                        // The stored string is read with ToInteger, so each corrected field holds
                        // a whole number.
                        int correctValue = outValues[key].ToInteger();
                        switch (MaxMinEnumExt.GetEnum(keyMaxMin))
                        {
                            case MaxMinEnum.MAX_INCH:
                                {
                                    _MaxValueInch = correctValue;
                                    break;
                                }
                            case MaxMinEnum.MAX_MILLI:
                                {
                                    _MaxValueMilli = correctValue;
                                    break;
                                }
                            case MaxMinEnum.MIN_INCH:
                                {
                                    _MinValueInch = correctValue;
                                    break;
                                }
                            case MaxMinEnum.MIN_MILLI:
                                {
                                    _MinValueMilli = correctValue;
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初回補正：倍数の補正
        /// </summary>
        /// <param name="model">対象モデル</param>
        private void CorrectionMultiple(ShTextBoxWithCountModel model)
        {
            string schemaName = model.SchemaName;

            List<string> inKeys = new List<string>();
            Tuple<string, string> tuple = null;
            tuple = MultipleEnumExt.GetTuple(MultipleEnum.MUPTIPLE_INCH);
            // Unlike the limit keys, these keys hold no base value, only the schema name plus the
            // prefix and suffix.
            inKeys.Add(schemaName + tuple.Item1 + tuple.Item2);
            tuple = MultipleEnumExt.GetTuple(MultipleEnum.MUPTIPLE_MILLI);
            inKeys.Add(schemaName + tuple.Item1 + tuple.Item2);

            Dictionary<string, string> outValues = new Dictionary<string, string>();
            // The base multiple goes into both fields first, so both hold it when the lookup fails
            // or a key is missing.
            _MultipleInch = _Multiple;
            _MultipleMilli = _Multiple;
            // The multiples come from the driver property bag, not the queue bag used for the
            // limits.
            if (PropertyBagManagerDriver.Instance.GetString(inKeys, out outValues))
            {
                foreach (string key in inKeys)
                {
                    if (outValues.ContainsKey(key))
                    {
                        // Only the schema name needs removing here, because the key has no value
                        // part.
                        string keyMultiple = key.Replace(schemaName, "");
                        int correctValue = outValues[key].ToInteger();
                        switch (MultipleEnumExt.GetEnum(keyMultiple))
                        {
                            case MultipleEnum.MUPTIPLE_INCH:
                                {
                                    _MultipleInch = correctValue;
                                    break;
                                }
                            case MultipleEnum.MUPTIPLE_MILLI:
                                {
                                    _MultipleMilli = correctValue;
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 処理で使用する単位での最大／最小値を取得
        /// </summary>
        /// <param name="maxValue">最大値の設定</param>
        /// <param name="minValue">最小値の設定</param>
        private void GetMaxMin(out double maxValue, out double minValue)
        {
            // 最大値
            maxValue = _MaxValue;
            // The assignment only happens when the field differs, so the result always equals the
            // inch field for INCH and INCH_CUSTOM and the milli field for MILLI and MILLI_CUSTOM.
            // Any other unit keeps the base _MaxValue.
            switch (_Unit)
            {
                case UnitEnum.INCH:
                case UnitEnum.INCH_CUSTOM:     // インチ
                    {
                        if (_MaxValue != _MaxValueInch)
                        {
                            maxValue = _MaxValueInch;
                        }
                        break;
                    }
                case UnitEnum.MILLI:
                case UnitEnum.MILLI_CUSTOM:    // ミリ
                    {
                        if (_MaxValue != _MaxValueMilli)
                        {
                            maxValue = _MaxValueMilli;
                        }
                        break;
                    }
            }

            // 最小値
            minValue = _MinValue;
            // The minimum follows the same per-unit choice as the maximum, with the base _MinValue
            // for other units.
            switch (_Unit)
            {
                case UnitEnum.INCH:
                case UnitEnum.INCH_CUSTOM:     // インチ
                    {
                        if (_MinValue != _MinValueInch)
                        {
                            minValue = _MinValueInch;
                        }
                        break;
                    }
                case UnitEnum.MILLI:
                case UnitEnum.MILLI_CUSTOM:    // ミリ
                    {
                        if (_MinValue != _MinValueMilli)
                        {
                            minValue = _MinValueMilli;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 処理で使用する単位での倍数を取得
        /// </summary>
        /// <param name="multiple">倍数の設定</param>
        private void GetMultiple(out double multiple)
        {
            // 倍数
            multiple = _Multiple;
            // Same per-unit choice for the step: the inch or milli multiple, or the base _Multiple
            // for other units.
            switch (_Unit)
            {
                case UnitEnum.INCH:
                case UnitEnum.INCH_CUSTOM:     // インチ
                    {
                        if (_Multiple != _MultipleInch)
                        {
                            multiple = _MultipleInch;
                        }
                        break;
                    }
                case UnitEnum.MILLI:
                case UnitEnum.MILLI_CUSTOM:    // ミリ
                    {
                        if (_Multiple != _MultipleMilli)
                        {
                            multiple = _MultipleMilli;
                        }
                        break;
                    }
            }
        }

        #endregion
        /// <summary>
        /// カウントアップ・カウントダウンの値を加算・減算する
        /// </summary>
        /// <param name="parameter">カウントアップ・カウントダウン識別子</param>
        /// <param name="textBoxValue">テキストボックスの値</param>
        protected override void OnCount(string parameter, double textBoxValue)
        {
            // Any parameter other than "Down", including null, counts up.
            int sign = 1;

            // カウントアップ・カウントダウンコマンドにより+と-を設定
            if ("Down".Equals(parameter))
            {
                sign = -1;
            }

            // 処理で使用する単位での倍数を取得
            double multiple = 0;
            // Example: value 95, multiple 10 and max 100 give 105, which CheckRange clamps to 100;
            // the next up step then hits CheckMaxMin and nothing changes.
            GetMultiple(out multiple);

            // 最大／最小値をチェック
            if (!CheckMaxMin(textBoxValue, sign))
            {
                // 数値の再構成と設定値の範囲チェック
                double work = textBoxValue + (sign * multiple);
                // ChangedModel gets the clamped string; it is not called at all when the value
                // already sits on the limit in the step's direction.
                ChangedModel(CheckRange(work));
            }
        }
    }

}
