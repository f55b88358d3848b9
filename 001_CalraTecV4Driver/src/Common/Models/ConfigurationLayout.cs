/*
 * Describes the on-screen sizes of the settings controls as XML-serializable text. LayoutBase
 * holds width and height, ControlLayoutBase adds margin and display-name height, and each control
 * type derives from it with itself as T. ShComboBox alone adds item height, image width, maximum
 * drop-down items and an int drop-down height. Sizes stay strings until a caller converts them
 * with the Int extension, which falls back to a default and logs instead of throwing.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// コンボボックスのレイアウト定義
    /// </summary>
    [XmlRoot("ShComboBox")]
    public class ShComboBox : ControlLayoutBase<ShComboBox>
    {
        /// <summary>項目の高さ</summary>
        [XmlElement("ItemHeight")]
        private string _ItemHeight = "";

        /// <summary>項目の画像横幅</summary>
        [XmlElement("ImageWidth")]
        private string _ImageWidth = "";

        /// <summary>コンボボックスに含められる最大項目数</summary>
        [XmlElement("MaxDorpdownItems")]
        private string _MaxDorpdownItems = "";

        /// <summary>
        /// 高さの定義
        /// </summary>
        public string ItemHeight
        {
            // Stored as text like the other layout values and read as a number with Int(); for
            // example "24".Int() gives 24.
            get { return _ItemHeight; }
            set { _ItemHeight = value; }
        }

        /// <summary>
        /// 画像横幅の定義
        /// </summary>
        public string ImageWidth
        {
            get { return _ImageWidth; }
            set { _ImageWidth = value; }
        }

        /// <summary>
        /// コンボボックスに含められる最大項目数の定義
        /// </summary>
        public string MaxDorpdownItems
        {
            get { return _MaxDorpdownItems; }
            set { _MaxDorpdownItems = value; }
        }

        /// <summary>ドロップダウンの高さ</summary>
        private int _MaxDropDownHeight;
        /// <summary>
        /// Unlike the string fields above, this is a plain int with no XML attribute, and it starts
        /// at 0. As a public read-write property, XmlSerializer still writes it under its own name.
        /// </summary>
        public int MaxDropDownHeight {
            get { return _MaxDropDownHeight; }
            set { _MaxDropDownHeight = value; }
        }
    }

    /// <summary>
    /// テキストボックスのレイアウト定義
    /// </summary>
    [XmlRoot("ShTextBox")]
    public class ShTextBox : ControlLayoutBase<ShTextBox>
    {
    }
    /// <summary>
    /// テキストボックスのレイアウト定義
    /// </summary>
    [XmlRoot("ShTextBoxField")]
    public class ShTextBoxField : ControlLayoutBase<ShTextBoxField>
    {
    }

    /// <summary>
    /// チェックボックス付きテキストボックスのレイアウト定義
    /// </summary>
    [XmlRoot("ShTextBoxWithCheckBox")]
    public class ShTextBoxWithCheckBox : ControlLayoutBase<ShTextBoxWithCheckBox>
    {
    }

    /// <summary>
    /// テキストボックスカウンター付きテキストボックスのレイアウト定義
    /// </summary>
    [XmlRoot("ShTextBoxWithCount")]
    public class ShTextBoxWithCount : ControlLayoutBase<ShTextBoxWithCount>
    {
    }
    /// <summary>
    /// 構成情報定義の基礎クラス
    /// </summary>
    public class LayoutBase<T>
    {
        /// <summary>
        /// 幅の定義
        /// </summary>
        [XmlElement("Width")]
        private string _Width = "";

        /// <summary>
        /// 高さの定義
        /// </summary>
        [XmlElement("Height")]
        private string _Height = "";

        /// <summary>
        /// 幅の定義
        /// </summary>
        public string Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        /// 高さの定義
        /// </summary>
        public string Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public T Clone()
        {
            // The cast holds only when T is this object's own type or one of its bases, as in
            // ShComboBox : ControlLayoutBase<ShComboBox>; any other T throws InvalidCastException.
            // The copy is shallow, which is enough because the fields are strings, plus
            // MaxDropDownHeight, an int copied by value.
            return (T)this.MemberwiseClone();
        }
    }
    public static class LayoutBaseExt {
        /// <summary>
        /// 文字列をInt型に変換
        /// </summary>
        /// <param name="str">変換する文字列</param>
        /// <param name="defaultNum">変換時にエラーが起きたときの数値</param>
        /// <returns>変換した数値</returns>
        public static int Int(this string str, int defaultNum = 0)
        {
            // Any parse failure returns defaultNum after logging MSG012 and then the exception at
            // ERROR. For example, "abc".Int(5) gives 5, "3000000000".Int() overflows and gives 0,
            // and null gives the default through ArgumentNullException.
            int rtn = defaultNum;
            try
            {
                rtn = int.Parse(str);
            }
            catch (Exception e)
            {
                LogManager.Log(LogMessage.MSG012);
                LogManager.Log(e, LogEnum.ERROR);
            }
            return rtn;
        }
    }

    /// <summary>
    /// コントロールの基礎部品クラス
    /// </summary>
    public class ControlLayoutBase<T> : LayoutBase<T>
    {
        /// <summary>
        /// コントロールから弾かれる定義
        /// </summary>
        [XmlElement("Margin")]
        private string _Margin = "";

        /// <summary>
        /// 表示名の高さ
        /// </summary>
        [XmlElement("DisplayNameHeight")]
        private string _DisplayNameHeight;


        /// <summary>
        /// 表示名の高さ
        /// </summary>
        public string DisplayNameHeight
        {
            // Has no initializer, so it is null until set, unlike the other layout strings. Int()
            // on it then returns the default and logs an error.
            get { return _DisplayNameHeight; }
            set { _DisplayNameHeight = value; }
        }

        /// <summary>
        /// コントロールから弾かれる定義
        /// </summary>
        public string Margin
        {
            get { return _Margin; }
            set { _Margin = value; }
        }    
    }

}
