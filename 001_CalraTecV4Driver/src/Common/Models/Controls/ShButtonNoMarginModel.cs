/*
 * Extends the button model with a width and a height for the button. Clone starts from
 * ShButtonModel.Clone to get the common and button fields, moves them onto a new instance and adds
 * the two sizes. Restore lets the parent chain write its fields before writing the sizes. Default
 * and IsDefault are inherited unchanged, so the sizes play no part in them.
 */
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal class ShButtonNoMarginModel : ShButtonModel
    {
        /// <summary>
        /// 横幅の値
        /// </summary>
        protected int _Button_Width;

        /// <summary>
        /// 縦幅の値
        /// </summary>
        protected int _Button_Height;

        /// <summary>
        /// Buttonの横幅
        /// </summary>
        public int Button_Width
        {
            get { return _Button_Width; }
            set { _Button_Width = value; }
        }

        /// <summary>
        /// Buttonの縦幅
        /// </summary>
        public int Button_Height
        {
            get { return _Button_Height; }
            set { _Button_Height = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~ShButtonNoMarginModel()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        public ShButtonNoMarginModel Clone()
        {
            // A fresh instance is needed because base.Clone returns a plain ShButtonModel, which
            // has no size fields.
            ShButtonNoMarginModel returnModel = new ShButtonNoMarginModel();

            // 親プロパティのメンバ
            ShButtonModel bmb = base.Clone();

            returnModel.DisplayName = bmb.DisplayName;
            returnModel.SchemaName = bmb.SchemaName;
            returnModel.Visibility = bmb.Visibility;
            returnModel.IsEnabled = bmb.IsEnabled;
            returnModel.CreateStatus = bmb.CreateStatus;

            returnModel.Button_Content = bmb.Button_Content;
            returnModel.Button_IsEnabled = bmb.Button_IsEnabled;

            // The sizes are plain ints copied as they are. No range is checked here, so zero or
            // negative values pass through.
            returnModel.Button_Width = _Button_Width;
            returnModel.Button_Height = _Button_Height;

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

            ((ShButtonNoMarginModel)(object)model).Button_Width = _Button_Width;
            ((ShButtonNoMarginModel)(object)model).Button_Height = _Button_Height;
        }
    }
}
