/*
 * Holds a major, minor and build version as three strings on a singleton model, with XmlElement
 * attributes on the backing fields naming their elements. Copy overwrites all three parts at once
 * from another instance.
 */
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using System.Xml;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.PrinterExtension.Models
{
    /// <summary>
    /// バージョン情報格納クラス
    /// </summary>
    [XmlRoot("VersionInfomation")]
    public class VersionInfomation : SingletonModelBase<VersionInfomation>
    {
        #region メンバー変数
        /// <summary>
        /// Each part starts as an empty string, so a part that is never set reads back as "" rather
        /// than null.
        /// </summary>
        [XmlElement("Major")]
        private string _Major = "";

        [XmlElement("Minor")]
        private string _Minor = "";

        [XmlElement("Build")]
        private string _Build = "";
        #endregion

        #region プロパティ
        public string Major
        {
            get { return _Major; }
            set { _Major = value; }
        }

        public string Minor
        {
            get { return _Minor; }
            set { _Minor = value; }
        }

        public string Build
        {
            get { return _Build; }
            set { _Build = value; }
        }
        #endregion

        /// <summary>
        /// バージョンのコピー
        /// </summary>
        /// <param name="versionInfomation">バージョン情報格納クラス</param>
        public void Copy(VersionInfomation versionInfomation)
        {
            // Reads the source through its properties and writes straight into the fields. A null
            // argument throws on the first read, before any field has changed.
            this._Major = versionInfomation.Major;
            this._Minor = versionInfomation.Minor;
            this._Build = versionInfomation.Build;
        }
    }
}
