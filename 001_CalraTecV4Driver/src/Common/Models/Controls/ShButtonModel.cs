/*
 * Holds the state of a button control, its caption and its enabled state, on top of the shared
 * control fields of UserControlModelBase. Clone builds a new instance by copying the common fields
 * out of a parent copy and then adding the two button fields. Restore writes the same fields into
 * another model after the parent has written its own. Default and IsDefault run the parent's logic
 * and then report true, because the button adds nothing of its own to reset or compare.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal class ShButtonModel : UserControlModelBase
    {
        /// <summary>
        /// Buttonの内容
        /// </summary>
        protected string _Button_Content;

        /// <summary>
        /// Buttonの押下可能状態
        /// </summary>
        protected IsEnabledEnum _Button_IsEnabled;

        /// <summary>
        /// Buttonの内容
        /// </summary>
        public string Button_Content
        {
            get { return _Button_Content; }
            set { _Button_Content = value; }
        }

        /// <summary>
        /// Buttonの押下可能状態
        /// </summary>
        public IsEnabledEnum Button_IsEnabled
        {
            get { return _Button_IsEnabled; }
            set { _Button_IsEnabled = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~ShButtonModel()
        {
            // リソースの早期解放
            this.Dispose();
        }


        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        public ShButtonModel Clone()
        {
            // Clone is not marked override, so it hides the parent's method. A caller holding a
            // base-typed reference gets the base copy, without the button fields.
            ShButtonModel returnModel = new ShButtonModel();

            // 親プロパティのメンバ
            UserControlModelBase bmb = base.Clone();

            returnModel.DisplayName = bmb.DisplayName;
            returnModel.SchemaName = bmb.SchemaName;
            returnModel.Visibility = bmb.Visibility;
            returnModel.IsEnabled = bmb.IsEnabled;
            returnModel.CreateStatus = bmb.CreateStatus;

            // Strings are immutable, so copying the reference gives the clone a caption that
            // cannot change under it.
            returnModel.Button_Content = _Button_Content;
            returnModel.Button_IsEnabled = _Button_IsEnabled;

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

            ((ShButtonModel)(object)model).Button_Content = _Button_Content;
            ((ShButtonModel)(object)model).Button_IsEnabled = _Button_IsEnabled;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public override bool Default()
        {
            // The parent's Default runs only for its effects and its return value is not used, so
            // this always returns true.
            bool result = true;

            // 親の判定
            base.Default();

            // 処理なし

            return result;
        }

        /// <summary>
        /// デフォルト状態かの判定をする
        /// </summary>
        /// <returns></returns>
        public override bool IsDefault()
        {
            // base.IsDefault is called, but its verdict is not used, so this returns true even
            // when the parent finds non-default values.
            bool result = true;

            // 親の判定
            base.IsDefault();

            // 処理なし

            return result;
        }
    }
}
