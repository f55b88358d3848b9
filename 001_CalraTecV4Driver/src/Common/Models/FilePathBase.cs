/*
 * Base for configuration sections that each name a file location: a directory, a file name, a
 * backup directory and a backup file name. All four are plain strings that default to empty. It is
 * generic so that Clone returns the derived section type.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.IO;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// ファイルパス用基底クラス
    /// </summary>
    public class FilePathBase<T>
    {

        /// <summary>
        /// ディレクトリパス用
        /// </summary>
        [XmlElement("Directory")]
        private string _Directory = "";
        /// <summary>
        /// ファイル名用
        /// </summary>
        [XmlElement("FileName")]
        private string _FileName = "";

        /// <summary>
        /// ディレクトリパス用
        /// </summary>
        [XmlElement("Backup")]
        private string _Backup = "";

        /// <summary>
        /// ファイル名用
        /// </summary>
        [XmlElement("BackupFileName")]
        private string _BackupFileName = "";

        /// <summary>
        /// ディレクトリパス
        /// </summary>
        public string Directory
        {
            get { return _Directory; }
            set { _Directory = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// ディレクトリパス
        /// </summary>
        public string Backup
        {
            // Backup holds the backup directory, paired with BackupFileName the way Directory
            // pairs with FileName. Nothing in this class joins them into a path.
            get { return _Backup; }
            set { _Backup = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string BackupFileName
        {
            get { return _BackupFileName; }
            set { _BackupFileName = value; }
        }
        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public T Clone()
        {
            // Shallow copy; all four fields are strings, so the clone is independent. The cast
            // needs T to be the derived type itself, as in Tickets : FilePathBase<Tickets>, or it
            // throws InvalidCastException.
            return (T)this.MemberwiseClone();
        }
    }
}
