/*
 * Drives a numeric text box with up and down stepping. It holds its value in `_Text` in the
 * converted form that `ConvertToMicron` produces, and shows it in the model's unit through
 * `ConvertFromMicron` with a display order `_Order`. `Init` loads the `ShTextBoxWithCount` layout
 * settings and creates `CountCommand`. `SetModel` then copies the model's limits, unit, step and
 * input rules, derives `_Order`, the maximum length and the range caption, and notifies the view.
 * Up/down buttons and arrow keys go through `OnCount`, which skips at a bound, adds or subtracts
 * the step, clamps with `CheckRange` and commits through `ChangedModel`. Losing focus commits
 * typed text in the same way. `ChangedModel`, `Defaults` and `OnLostFocus` dereference
 * `_ShTextBoxWithCountModel`, so `SetModel` must run before them.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels;
using System;
using System.Windows.Input;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// ShTextBoxWithCountViewModelBaseクラス
    /// </summary>
    internal class ShTextBoxWithCountViewModelBase<T> : ShTextBoxViewModelBase<T>
        where T : ControlsViewModelBase<T>, new()
    {

        // 上矢印を文字列
        private readonly string UP = "Up";

        // 下矢印を文字列
        private readonly string DOWN = "Down";

        // テキストボックスの上ボタン、下ボタンの設定
        protected ShTextBoxWithCount _ShTextBoxWithCount;

        // Range画面表示用
        protected string _Range;

        // 単位表示位置
        protected int _Order;

        #region Value Changesテキストボックスモデル値
        // 設定区切り
        protected UnitEnum _Unit;

        // 設定区切りサイズ:定型モデル
        private Tuple<UnitEnum, int>[] _Units;

        // 最大値
        protected double _MaxValue;

        // 最小値
        protected double _MinValue;

        // 変換する倍率
        protected double _Multiple;

        // 値のタイプの名前
        protected string _UnitType;

        // 値のタイプのリスト
        protected ShTextBoxWithCountModel _ShTextBoxWithCountModel;

        #endregion

        #region // 共通処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // 基底クラスの初期化
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // 設定ファイルの設定情報を取得します。
            _ShTextBoxWithCount = _ConfigurationLayout.ShTextBoxWithCount;

            // マージンを取得します。
            _Margin = _ShTextBoxWithCount.Margin.Int();

            // 表示名の高さを取得します。
            _DisplayNameHeight = _ShTextBoxWithCount.DisplayNameHeight.Int();

            // アップ・ダウンのコマンドを登録
            CountCommand = new DelegateCommand<object>(CountExecute, CanCountExecute);

        }

        #endregion

        #region // ユーザーコントロール設定メソッド
        /// <summary>
        /// Width
        /// </summary>
        public override int Width
        {
            // Width comes from the text box layout section loaded in `Init`, not from the base
            // class, so `Init` must run first.
            get
            {
                // 画面の幅を返却します。
                return _ShTextBoxWithCount.Width.Int();
            }
        }

        /// <summary>
        /// Height
        /// </summary>
        public override int Height
        {
            // Same source and precondition as `Width`.
            get
            {
                // 画面の高さを返却します。
                return _ShTextBoxWithCount.Height.Int();
            }
        }

        /// <summary>
        /// 上矢印
        /// </summary>
        public string UpButton
        {
            // The caption is fetched from the resource manager on each read, so it follows the
            // current resource strings.
            get
            {
                // リソースから上ボタンのテキストを取得して返却します。
                return ResourcesManager.Instance.GetString(ResourcesEnum.BUTTON_UP);
            }
        }

        /// <summary>
        /// 下矢印
        /// </summary>
        public string DownButton
        {
            // Looked up per read, like `UpButton`.
            get
            {
                // リソースから下ボタンのテキストを取得して返却します
                return ResourcesManager.Instance.GetString(ResourcesEnum.BUTTON_DOWN);
            }
        }

        /// <summary>
        /// Range
        /// </summary>
        public string Range
        {
            // Empty unless `SetRange` built a caption; see `SetRange` for when that happens.
            get
            {
                // レンジを返却
                return _Range;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit
        {
            // Converts the current `_Unit` to its display notation on each read.
            get
            {
                // ユニットを返却します。
                return _Unit.GetNotation();
            }
        }

        /// <summary>
        /// テキストボックスに表示する文言を指定するプロパティ
        /// </summary>
        public override string Text
        {
            // `_Text` holds the converted value; here it is turned back into the model's unit with
            // `_Order` applied for display.
            get
            {
                // マイクロ単位を設定単位に変換した文字列を返却します。
                return _Text.ConvertFromMicron(_Unit, _Order);
            }
            // Typed text is normalised by `ToCorrectNumeric` before storing, so `_Text` never
            // keeps raw input. Blank or malformed input becomes the zero constant.
            set
            {
                // 正しい数値に変換したものをセットする
                _Text = ToCorrectNumeric(value);
            }
        }


        #endregion


        #region Value Changesテキストボックスメソッド

        /// <summary>
        /// ユーザーコントロールモデル
        /// </summary>
        public virtual ShTextBoxWithCountModel ShTextBoxWithCountModel
        {
            // ユーザーコントロールモデルを返却します。
            get
            {
                // ユーザコントロールのモデルを返却
                return _ShTextBoxWithCountModel;
            }
        }

        /// <summary>
        /// モデルを設定します。
        /// </summary>
        public void SetModel(ShTextBoxWithCountModel model)
        {
            // 親のクラスをセットし、モデルの状態が正常であれば、処理を続行します。
            _ShTextBoxWithCountModel = model;
            // 親クラスのモデルのセット処理がOKだった場合
            if (SetModel<ShTextBoxWithCountModel>(model))
            {
                // 単位をセットします。
                _Unit = model.Unit;

                // 設定区切りをセットします。
                _Units = model.Units;

                // 設定区切り取りループ
                if (_Units != null)
                {
                    // Picks `_Order` from the first tuple whose unit equals the model's unit. If
                    // none matches, `_Order` keeps its previous value (0 on first use).
                    foreach (Tuple<UnitEnum, int> value in _Units)
                    {
                        // 指定された数値が等しい場合
                        if (Equals(value.Item1, model.Unit))
                        {
                            // 単位位置をセットします。
                            _Order = value.Item2;

                            // 処理を抜けます。
                            break;
                        }
                    }
                }

                // モデルの値をセットします。
                _Text = model.Text;

                // テキストボックスの中身が表示文言として空の場合、初期設定値をセットします.
                if (string.IsNullOrWhiteSpace(_Text))
                {
                    // 初期表示のテキストボックス値がnull、空文字、空白の場合初期化処理
                    _Text = model.DefaultValue;
                }
                
                // 最大の文字数をセットします。
                _MaxLength = GetMaxDigits(model);

                // 最小の文字数をセットします。
                _MinLength = model.MinLength;

                // データのタイプをセットします。
                _DataType = model.DataType;

                // 必須の値チェックをセットします。
                _Mandatory = model.Mandatory;
                
                // 入力を許可するキーをセットします。
                _EnableInputKeys = model.EnableInputKeys;

                // 無効にするホットキーをセットします。
                _DisableHotKeys = model.DisableHotKeys;

                // 最大値をセットします。
                _MaxValue = model.MaxValue;
               
                // 最小値をセットします。
                _MinValue = model.MinValue;

                // 乗ずる倍率をセットします。
                _Multiple = model.Multiple;

                // 単位と値の変換種類をセットします。
                _UnitType = model.UnitType;

                // Runs after `_Order` is set, because the range caption converts the limits with
                // that order; `GetMaxDigits` above depends on it for the same reason.
                SetRange(model);

                // プロパティの変更を通知します。
                SetPropertyChanged();
            }

        }

        /// <summary>
        /// レンジ表示文言を設定する
        /// </summary>
        protected virtual void SetRange(ShTextBoxWithCountModel model)
        {
            // レンジ表示文言をクリアします。
            _Range = string.Empty;                 
            // Any visibility other than `Visible` leaves the caption empty.
            if (Equals(model.RangeVisibility, VisibilityEnum.Visible))
            {
                // レンジの表示文字列を作成します。
                string min = model.MinValue.ToString().ConvertFromMicron(model.Unit, _Order);
                // Both limits are converted exactly like the displayed value, so the caption
                // matches the text box's format.
                string max = model.MaxValue.ToString().ConvertFromMicron(model.Unit, _Order);

                // Receives the formatted caption from `RangeFormat.Format`.
                string tmp = string.Empty;
                // If formatting reports failure, `_Range` stays empty rather than holding a
                // partial string.
                if (model.RangeFormat.Format(out tmp, min, max))
                {
                    // Only a successful format replaces the empty caption.
                    _Range = tmp;
                }

            }
        }
        #endregion

        #region // プロパティ変更通知

        /// <summary>
        /// プロパティ変更通知を呼び出す
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // 基底クラスのプロパティ変更通知を実施
            base.SetPropertyChanged();


            // 第1引数で指定するクラスにてpublicで定義されているプロパティの変更通知を行います。
            SendPropertyChanged(ViewModelPropertyName.MAX_LENGTH,
                                ViewModelPropertyName.RANGE,
                                ViewModelPropertyName.UNIT);

        }

        /// <summary>
        /// 初期状態に戻します。
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            // モデルの値を初期値に戻します。
            ChangedModel(_ShTextBoxWithCountModel.DefaultValue);

        }

        /// <summary>
        /// ロールバックを実施します。
        /// </summary>
        public virtual void Rollback()
        {
        }

        /// <summary>
        /// 指定したモデルで初期状態に戻します。
        /// </summary>
        public void Rollback(ShTextBoxWithCountModel rollbackModel)
        {
            // 指定モデルの値を初期値に戻します。
            ChangedModel(rollbackModel.Clone().Text);
        }

        /// <summary>
        /// モデルを更新します。
        /// </summary>
        protected void ChangedModel(string text)
        {
            // 開始ログを出力
            LogManager.Log_START(LogMessage.MSG047, text);

            // UI作成がされていたら値変更を行う
            if (CheckCreateStatus(_ShTextBoxWithCountModel))
            {
                // 前回の変更点と同じ値の場合は変更処理を行わない
                if (!Equals(_ShTextBoxWithCountModel.Text, text))
                {
                    // 更新後にモデルへ割当を行います
                    _ShTextBoxWithCountModel.Text = text;

                    // モデルに変更点を通知します。
                    UpdateUserControlModels();
                }
                // 下位メッセージを呼び出します。
                CallDisplayUpdateEvent(CallerEnum.NONE);

            }

            // 終了ログを出力
            LogManager.Log_END(LogMessage.MSG047, text);

        }

        /// <summary>
        /// 文字桁数を取得します
        /// </summary>
        private int GetMaxDigits(ShTextBoxWithCountModel model)
        {
            // 返却用の変数
            int result = 0;

            // 文字桁数が0より大きい場合
            if (0 < model.MaxLength)
            {
                // A positive configured `MaxLength` is used as is and takes precedence over the
                // limits.
                result = model.MaxLength;
            }
            // 文字桁数が存在しない場合
            else
            {
                // 最大値と最小値の文字列のうち長い方の文字数を返却します。
                string maxValue = model.MaxValue.ToString().ConvertFromMicron(model.Unit, _Order);
                // With no positive `MaxLength`, both limits are converted with the current
                // `_Order` so their lengths match what the user would type.
                string minValue = model.MinValue.ToString().ConvertFromMicron(model.Unit, _Order);

                // 最大値の文字数が返却値よりも大きい場合
                if (maxValue.Length > minValue.Length)
                {
                    // For example, a max of "1000.0" (6 characters) against a min of "0.0" (3)
                    // gives 6.
                    result = maxValue.Length;
                }
                // 文字最小値が返却値よりも大きい場合
                else
                {
                    // Ties also land here. "100.0" against "-50.0" is 5 characters either way, so
                    // 5 is returned.
                    result = minValue.Length;
                }
            }
            // 返却用の変数を返します。
            return result;
        }

        /// <summary>
        /// 範囲チェック処理
        /// </summary>
        /// <param name="value"></param>
        protected virtual string CheckRange(double value)
        {
            // 最大値が現在の値とを比較し、最大値の方が小さい場合
            if (value > _MaxValue)
            {
                // 現在の値 = 最大値
                value = _MaxValue;
            }
            // 最小値と現在の値とを比較し、最小値の方が大きい場合
            else if (value < _MinValue)
            {
                // 現在の値 = 最小値
                value = _MinValue;
            }

            // 確認を行った値を返却します
            return value.ToString();
        }

        /// <summary>
        /// アップ、ダウンボタンを押した場合に、値が設定範囲上限、下限であるかを確認します。
        /// </summary>
        /// <param name="value">テキストボックスの値:ミクロン換算済みの値</param>
        /// <param name="sign">テキストボックスに加算する値</param>
        /// <returns>true:指定区切りと一致する。</returns>
        protected virtual bool CheckMaxMin(double value, int sign)
        {
            // 返却値
            bool result = false;

            // Only 1 and -1 are recognised; any other sign returns false, so `OnCount` would still
            // step.
            if (sign == 1)
            {
                // テキストボックスに加算する値 == 1 で 段階最大値
                if (value == _MaxValue)
                {
                    // Exact equality is required. A value already beyond the maximum is not
                    // treated as at the bound here; `CheckRange` clamps it later.
                    result = true;
                }
            }
            else if (sign == -1)
            {
                // テキストボックスに加算する値 == -1で最小値
                if (value == _MinValue)
                {
                    // Mirrors the upper check for stepping down from exactly the minimum.
                    result = true;
                }
            }

            // True tells `OnCount` to skip the step, so repeated presses at a limit cause no model
            // update.
            return result;
        }

        /// <summary>
        /// アップ・ダウンボタン押下時の値変更処理
        /// </summary>
        /// <param name="parameter">アップボタン:"Up"、ダウンボタン:"Down"</param>
        /// <param name="textBoxValue">
        ///     テキストボックスの値
        /// </param>
        protected virtual void OnCount(string parameter, double textBoxValue)
        {

            // Logged on every step request, including ones later skipped at a bound.
            LogManager.Log(LogMessage.MSG172, VIEW_MODEL_NAME);

            // 足し算記号
            int sign = 1;

            // 引数の値Downが等しい場合
            if (Equals(DOWN, parameter))
            {
                // 引き算記号
                sign = -1;
            }

            // 乗ずる数
            double multiple = _Multiple;

            // 計算後の値
            double value;

            // インチもしくはインチ(カスタム)の場合
            UnitEnum unit = _Unit;
            // For the two inch units the step is multiplied by 2.54 and truncated to an integer. A
            // step of 10 becomes 25, and a step of 1 becomes 2.
            if (unit == UnitEnum.INCH || unit == UnitEnum.INCH_CUSTOM)
            {
                // インチ用の倍率に変換
                multiple = (int)(multiple * 2.54);
            }


            // テキストボックスの値が設定値の上下限かチェックを行います
            // 処理結果:True;設定値の上下限です。
            if (!CheckMaxMin(textBoxValue, sign))
            {
                // 増減値の計算を行います。
                value = textBoxValue + sign * multiple;

                // 変更後の値が上下限を超えていないかのチェックを行います。
                ChangedModel(CheckRange(value));
            }
        }

        #endregion

        #region // TBL値変更

        /// <summary>
        /// 文字列を正しいフォーマットの数値表記に変換する
        /// </summary>
        /// <param name="str">変換する文字列</param>
        /// <returns>数値表記にしたものを返却</returns>
        private string ToCorrectNumeric(string str)
        {
            // 変換後の結果格納用
            string reval = str;


            // 指定した数値文字列が正しい値ではない場合
            if (string.IsNullOrWhiteSpace(str))
            {
                // 正しい数値ではないので、0とする
                reval = StringExt.CHAR_ZERO;
            }

            // 数値文字列が『..』から始まっている場合、不正な数値扱いとして結果を0に変更
            else if (str.StartsWith(StringExt.SPLIT_CHAR_PERIOD + StringExt.SPLIT_CHAR_PERIOD))
            {
                // 正しい数値ではないので、0とする
                reval = StringExt.CHAR_ZERO;
            }

            // 数値文字列が『.－』から始まっている場合、不正な数値扱いとして結果を0に変更
            else if (str.StartsWith(StringExt.SPLIT_CHAR_PERIOD + StringExt.SPLIT_CHAR_MINUS))
            {
                // A leading period followed by a minus sign is treated like the other malformed
                // prefixes and becomes the zero constant.
                reval = StringExt.CHAR_ZERO;
            }

            // 数値文字列が『－－』から始まっている場合、不正な数値扱いとして結果を0に変更
            else if (str.StartsWith(StringExt.SPLIT_CHAR_MINUS + StringExt.SPLIT_CHAR_MINUS) && !str.StartsWith(StringExt.SPLIT_CHAR_MINUS + StringExt.SPLIT_CHAR_MINUS + StringExt.SPLIT_CHAR_PERIOD))
            {
                // 正しい数値ではないので、0とする
                reval = StringExt.CHAR_ZERO;
            }

            // 数値文字列に正規表現[-.]以外の文字列が含まれていない場合、不正な数値扱いとして結果を0に変更
            else if (str.ReplacePattern(StringExt.PATTERN_NUMERIC_SIGN).Length == 0)
            {
                // 正しい数値ではないので、0とする
                reval = StringExt.CHAR_ZERO;
            }

            else
            {
                // マイナス記号を除いた数値文字列
                int indexMinus = str.IndexOf(StringExt.SPLIT_CHAR_MINUS);
                // The length difference between `str` and this stripped copy counts the minus
                // signs. "-1-2" has two, so the signs are dropped and one is re-inserted at the
                // first minus position, giving "-12".
                string tmpStrMinus = str.Replace(StringExt.SPLIT_CHAR_MINUS, string.Empty, -1);

                // 正しい数値以外の記号「-」が混ざっている場合
                if (str.Length - tmpStrMinus.Length > 1)
                {
                    // 文字「-」を削除、数値文字列の最後のマイナス記号の位置に「-」を挿入して置き換え
                    str = tmpStrMinus.Insert(indexMinus, StringExt.SPLIT_CHAR_MINUS);
                }

                // マイナス記号の後に続く文字の扱いは必要ないので、マイナス記号が存在する場合は除外
                // マイナス記号の後に続く文字が数値表記場合は、ここで消されてしまう。
                if (indexMinus > 1)
                {
                    // Uses the minus position found in the original input. For "12-3" the minus is
                    // at index 2, so the text is cut to "12"; a minus at index 0 or 1 is not cut.
                    str = str.Substring(0, indexMinus);
                }

                // マイナス記号で終わっているならマイナスは不要扱い
                if (str.EndsWith(StringExt.SPLIT_CHAR_MINUS))
                {
                    // マイナス記号を削除
                    str = str.Replace(StringExt.SPLIT_CHAR_MINUS, string.Empty, -1);
                }

                // 数値文字列の最初のピリオドの位置を取得
                int indexPeriod = str.IndexOf(StringExt.SPLIT_CHAR_PERIOD);

                // ピリオドを除いた数値文字列
                string tmpStrPeriod = str.Replace(StringExt.SPLIT_CHAR_PERIOD, string.Empty, -1);

                // 正しい数値以外の記号「.」が混ざっている場合
                if (str.Length - tmpStrPeriod.Length > 1)
                {
                    // 文字「.」を削除、数値文字列の最後のピリオド記号の位置に「.」を挿入して置き換える
                    str = tmpStrPeriod.Insert(indexPeriod, StringExt.SPLIT_CHAR_PERIOD);
                }

                // ピリオドから始まる数値表記の場合
                if (str.StartsWith(StringExt.SPLIT_CHAR_PERIOD))
                {
                    // 数値文字列の最初に０を挿入
                    reval = StringExt.CHAR_ZERO + str;
                }
                else if (str.StartsWith(StringExt.SPLIT_CHAR_MINUS + StringExt.SPLIT_CHAR_PERIOD))
                {
                    // マイナス値で0未満の小数点以下を持つ場合
                    reval = StringExt.SPLIT_CHAR_MINUS + StringExt.CHAR_ZERO + str.Replace(StringExt.SPLIT_CHAR_MINUS, string.Empty, -1);
                }
                // ピリオドで終わる数値表記の場合
                else if (str.EndsWith(StringExt.SPLIT_CHAR_PERIOD))
                {
                    // 数値文字列の最後に０を挿入
                    reval = str + StringExt.CHAR_ZERO;
                }

                // 正しい数値に変更された文字列をミクロン換算して結果に格納する
                reval = IntegerExt.ConvertToMicron(str, _Unit).ToString();
            }

            // Returns either the zero constant for rejected input or the converted value string
            // produced just above.
            return reval;
        }

        #endregion

        #region // 画面項目への操作処理

        /// <summary>
        /// テキストボックスの値が変更した場合の処理
        /// </summary>
        /// <param name="str"></param>
        public override void OnTextChanged(string str)
        {

            // Only logs. The typed value reaches `_Text` through the `Text` setter and is
            // committed to the model on lost focus.
            LogManager.Log(LogMessage.MSG173, VIEW_MODEL_NAME);

        }


        /// <summary>
        /// テキストボックスがフォーカスを失った時の処理
        /// </summary>
        public void OnLostFocus(string str)
        {
            // 基底クラスの処理
            base.OnLostFocus();

            // 前回の値と変更に値が異なる場合、更新を行う。
            if (!Equals(str, _ShTextBoxWithCountModel.Text))
            {
                // 文字列を数値(double)に変換
                double textBoxValue = StringExt.ToDouble(_Text);
                // 変更後の値が上下限を超えていないかのチェックを行います。
                ChangedModel(CheckRange(textBoxValue));
            }


        }
        #endregion

        #region // CountCommand定義
        /// <summary>
        /// CountCommand実装部
        /// </summary>
        public DelegateCommand<object> CountCommand { get; private set; }
        /// <summary>
        /// Parses the current converted `_Text` as a double and delegates to `OnCount`. Only "Down"
        /// subtracts; any other parameter text steps upward.
        /// </summary>
        protected void CountExecute(object parameter)
        {
            // 文字列を数値(double)に変換
            double textBoxValue = StringExt.ToDouble(_Text);

            // The command parameter's string form is compared with "Down" inside `OnCount`.
            OnCount(parameter.ToString(), textBoxValue);  // アップ-ダウンボタンによる値増減処理

        }

        /// <summary>
        /// CountCommand実行条件
        /// </summary>
        private bool CanCountExecute(object parameter)
        {
            // Always executable, so the buttons are never disabled by command state; the limits
            // are handled in `OnCount` instead.
            return true;
        }
        #endregion

        #region // キー入力制御

        /// <summary>
        /// OnPreviewKeyDown
        /// </summary>
        public override void OnPreviewKeyDown(KeyEventArgs keyEventArgs)
        {
            // 定数に仮代入
            string addOrSub = UP;

            // 計算を行うかどうか
            bool isCount = true;

            // 押下されたキーを取得
            Key key = keyEventArgs.Key;

            // キーの分岐
            switch (key)
            {
                // 上矢印キー
                case Key.Up:
                    // 押下されたキーは上矢印
                    addOrSub = UP;
                    // Up arrow steps the value exactly as the up button does.
                    break;
                // 下矢印キー
                case Key.Down:
                    // 押下されたキーは下矢印
                    addOrSub = DOWN;
                    // Down arrow sets the parameter that makes `OnCount` subtract.
                    break;
                // Any other key skips stepping, but the base preview handling below still runs.
                default:
                    // 計算以外の場合
                    isCount = false;
                    // `isCount` is now false, so no value change happens for this key.
                    break;
            }

            // 上下の矢印キーが押された場合、足し算もしくは引き算
            if (isCount)
            {
                // 文字列を数値(double)に変換
                double textBoxValue = StringExt.ToDouble(_Text);

                // アップ・ダウンボタン押下時の値変更
                OnCount(addOrSub, textBoxValue);
            }

            // 基底クラスの処理
            base.OnPreviewKeyDown(keyEventArgs);
        }

        #endregion
    }
}
