/*
 * Holds one selectable entry for a driver settings control: a data id, a display label with an
 * optional suffix, an index, paper width and height, bits per pixel, pages per sheet, resolution,
 * an option node and icon image data. Only IsEnabled raises change notification, through
 * SendPropertyChanged, which logs each property name and invokes the PropertyChanged subscribers;
 * every other property changes without notifying. ItemHeight is read from the shared
 * ConfigurationLayout singleton rather than from the entry itself. Clone builds a new entry field
 * by field, cloning the option node and sharing the image object.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Printing;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Models.Controls.Elements
{
    /// <summary>
    /// Implements INotifyPropertyChanged with its own PropertyChanged event, and overrides
    /// ModelBase's Dispose with an empty body.
    /// </summary>
    public class ItemSource : ModelBase, INotifyPropertyChanged
    {
        #region メンバフィールド

        /// <summary>
        /// 有効／無効
        /// </summary>
        protected bool _IsEnabled = false;
        /// <summary>
        /// Item高さ (ドロップダウン限定)
        /// </summary>
        protected int _ItemHeight = 0;
        /// <summary>
        /// Data Id
        /// </summary>
        private string _Id = "";
        /// <summary>
        /// Display Name
        /// </summary>
        private string _Label = "";
        /// <summary>
        /// Display Name Suffix
        /// </summary>
        private string _LabelSuffix = "";
        /// <summary>
        /// Index
        /// </summary>
        private int _Index = 0;
        /// <summary>
        /// 用紙の幅(Printing.PrinterSettings.PaperSize.WidthのnativeValue)
        /// </summary>
        private int _MediaSizeWidth = 0;
        /// <summary>
        /// 用紙の高さ(Printing.PrinterSettings.PaperSize.HeightのnativeValue)
        /// </summary>
        private int _MediaSizeHeight = 0;
        /// <summary>
        /// OptionNode
        /// </summary>
        private OptionNode _OptionNode = null;
        /// <summary>
        /// デバイスモード ビット(BPP)
        /// </summary>
        private int _DeviceBitsPerPixel = 0;
        /// <summary>
        /// 印刷モード ビット(BPP)
        /// </summary>
        private int _DriverBitsPerPixel = 0;
        /// <summary>
        /// 集約印刷(ページ集約サポート)
        /// </summary>
        private int _PagesPerSheet = 0;
        /// <summary>
        /// 解像度(X)
        /// </summary>
        private int _ResolutionX = 0;
        /// <summary>
        /// 解像度(Y)
        /// </summary>
        private int _ResolutionY = 0;
        /// <summary>
        /// 画像幅 [ImageSizeRatio == 0 を指定することで。Auto 0 自動伸縮 非0 任意幅]
        /// </summary>
        private int _Image_Width = 0;
        /// <summary>
        /// 画像表示
        /// </summary>
        private VisibilityEnum _Image_Visibility = VisibilityEnum.Collapsed;
        /// <summary>
        /// 画像データ
        /// </summary>
        private ImageSource _Image = null;
        /// <summary>
        /// image path
        /// </summary>
        private string _IconPath = "";
        #endregion

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ItemSource()
        {
        }

        #region プロパティ

        /// <summary>
        /// 有効／無効
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                // The field is stored before notifying so that handlers reading IsEnabled see the
                // new value; the event is raised even when the value is unchanged.
                _IsEnabled = value;
                this.SendPropertyChanged(ViewModelPropertyName.IS_ENABLED);
            }
        }
        /// <summary>
        /// Item高さ
        /// </summary>
        public int ItemHeight
        {
            // Every read goes to ConfigurationLayout's ShComboBox ItemHeight, so all entries
            // report the same configured height; _ItemHeight is not consulted here.
            get
            {
                // ConfigurationLayout.json ShComboBox.MenuItem.指定値より取得
                return SingletonModelBase<ConfigurationLayout>.Instance.ShComboBox.ItemHeight.Int();
            }
            set
            {
                // A value set here is kept only in _ItemHeight, which Clone carries over to the
                // copy but which the getter above never returns.
                _ItemHeight = value;
            }
        }
        /// <summary>
        /// Data Id
        /// </summary>
        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        /// <summary>
        /// Display Name
        /// </summary>
        public string Label
        {
            get
            {
                // The suffix is appended on every read; for example, _Label "A4" with _LabelSuffix
                // " *" yields "A4 *", and with an empty suffix just "A4".
                return _Label + LabelSuffix;
            }
            set
            {
                // Only the base text is stored, so reading Label back after setting it also
                // includes the current suffix.
                _Label = value;
            }
        }
        /// <summary>
        /// Display Name Suffix
        /// </summary>
        public string LabelSuffix
        {
            get
            {
                return _LabelSuffix;
            }
            set
            {
                _LabelSuffix = value;
            }
        }
        /// <summary>
        /// Index
        /// </summary>
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }
        /// <summary>
        /// 用紙の幅(Printing.PrinterSettings.PaperSize.WidthのnativeValue)
        /// </summary>
        public int MediaSizeWidth
        {
            get
            {
                return _MediaSizeWidth;
            }
            set
            {
                _MediaSizeWidth = value;
            }
        }
        /// <summary>
        /// 用紙の高さ(Printing.PrinterSettings.PaperSize.HeightのnativeValue)
        /// </summary>
        public int MediaSizeHeight
        {
            get
            {
                return _MediaSizeHeight;
            }
            set
            {
                _MediaSizeHeight = value;
            }
        }
        /// <summary>
        /// OptionNode
        /// </summary>
        public OptionNode OptionNode
        {
            get
            {
                return _OptionNode;
            }
            set
            {
                _OptionNode = value;
            }
        }
        /// <summary>
        /// デバイスモード ビット(BPP)
        /// </summary>
        public int DeviceBitsPerPixel
        {
            get
            {
                return _DeviceBitsPerPixel;
            }
            set
            {
                _DeviceBitsPerPixel = value;
            }
        }
        /// <summary>
        /// 印刷モード ビット(BPP)
        /// </summary>
        public int DriverBitsPerPixel
        {
            get
            {
                return _DriverBitsPerPixel;
            }
            set
            {
                _DriverBitsPerPixel = value;
            }
        }
        /// <summary>
        /// 集約印刷(ページ集約サポート)
        /// </summary>
        public int PagesPerSheet
        {
            get
            {
                return _PagesPerSheet;
            }
            set
            {
                _PagesPerSheet = value;
            }
        }
        /// <summary>
        /// 解像度(X)
        /// </summary>
        public int ResolutionX
        {
            get
            {
                return _ResolutionX;
            }
            set
            {
                _ResolutionX = value;
            }
        }
        /// <summary>
        /// 解像度(Y)
        /// </summary>
        public int ResolutionY
        {
            get
            {
                return _ResolutionY;
            }
            set
            {
                _ResolutionY = value;
            }
        }
        /// <summary>
        /// 画像幅 [ImageSizeRatio == 0 を指定することで。Auto 0 自動伸縮 非0 任意幅]
        /// </summary>
        public int Image_Width
        {
            get
            {
                return _Image_Width;
            }
            set
            {
                _Image_Width = value;
            }
        }
        /// <summary>
        /// 画像表示
        /// </summary>
        public VisibilityEnum Image_Visibility
        {
            get
            {
                return _Image_Visibility;
            }
            set
            {
                _Image_Visibility = value;
            }
        }
        /// <summary>
        /// 画像データ
        /// </summary>
        public ImageSource Image
        {
            get
            {
                return _Image;
            }
            set
            {
                _Image = value;
            }
        }
        /// <summary>
        /// image path
        /// </summary>
        public string IconPath
        {
            get
            {
                return _IconPath;
            }
            set
            {
                _IconPath = value;
            }
        }


        #endregion
        
        #region プロパティ変更通知処理

        /// <summary>
        /// プロパティ値の変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ値の設定
        /// </summary>
        protected virtual void SetPropertyChanged()
        {

        }

        /// <summary>
        /// プロパティ値の変更通知
        /// </summary>
        /// <param name="propertyNames"></param>
        /// <returns></returns>
        protected bool SendPropertyChanged(params string[] propertyNames)
        {
            // Stays false unless a subscriber exists and every requested name is raised without an
            // exception.
            bool result = false;
            PropertyChangedEventHandler handler = null;
            try
            {
                // Reading the event into a local keeps the null check and the calls on the same
                // delegate, even if subscribers change in between.
                handler = this.PropertyChanged;
                if (handler == null)
                {
                    // With no subscribers, "Null" is logged and false is returned without raising
                    // anything.
                    LogManager.Log("PropertyChanged", "Null");
                    return result;
                }
                // An empty name list skips the loop, so the method returns true while raising
                // nothing.
                foreach (string propertyName in propertyNames)
                {
                    LogManager.Log("PropertyChanged", propertyName);

                    // Each name gets its own event args and is raised in the order given, after
                    // its name is logged.
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
                result = true;
            }
            catch (Exception ex)
            {
                // An exception from any handler is logged and not rethrown; names after the
                // failing one are not raised, and false is returned.
                LogManager.Log(ex);
            }
            return result;
        }
        /// <summary>
        /// プロパティハンドラー取得
        /// </summary>
        /// <returns></returns>
        protected PropertyChangedEventHandler getPropertyChanged()
        {
            // Gives derived classes the current subscriber delegate, which is null when nothing is
            // subscribed.
            return this.PropertyChanged;
        }

        #endregion

        /// <summary>
        /// コピー処理
        /// </summary>
        /// <returns></returns>
        public ItemSource Clone()
        {
            // The copy starts with no PropertyChanged subscribers, and because IsEnabled and
            // IconPath are not assigned below, it keeps their defaults of false and an empty
            // string.
            ItemSource result = new ItemSource();

            // This passes through the ItemHeight setter into the copy's _ItemHeight; reading the
            // copy's ItemHeight still returns the configured value.
            result.ItemHeight = this._ItemHeight;

            result.Id = this._Id;
            // The raw _Label field is copied instead of the Label property so the suffix is not
            // added twice: copying Label "A4 *" and then suffix " *" would make the copy read "A4
            // * *".
            result.Label = this._Label;
            result.LabelSuffix = this._LabelSuffix;
            result.Index = this._Index;
            result.MediaSizeWidth = this._MediaSizeWidth;
            result.MediaSizeHeight = this._MediaSizeHeight;
            // A null option node is left null in the copy instead of calling Clone on it.
            if (!Equals(this._OptionNode, null))
            {
                // The copy receives the result of OptionNode.Clone rather than a reference to this
                // entry's node.
                result.OptionNode = this._OptionNode.Clone();
            }
            result.DeviceBitsPerPixel = this._DeviceBitsPerPixel;
            result.DriverBitsPerPixel = this._DriverBitsPerPixel;
            result.PagesPerSheet = this._PagesPerSheet;
            result.ResolutionX = this._ResolutionX;
            result.ResolutionY = this._ResolutionY;
            result.Image_Width = this._Image_Width;
            result.Image_Visibility = this._Image_Visibility;
            // ImageSource is a reference type, so both entries hold the same image object after
            // this assignment.
            result.Image = this._Image;
            return result;
        }

        /// <summary>
        /// 開放化処理
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
