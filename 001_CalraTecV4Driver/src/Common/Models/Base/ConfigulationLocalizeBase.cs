/*
 * Holds a list of language entries, each pairing a culture name with a job locale and a suffix, on
 * a config type whose single shared instance comes from its singleton base. Copy takes the list
 * over from another instance of the same config type. Language is the plain record the list holds,
 * with every string starting empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// 可変ローカライズ用のBaseConfigクラス
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ConfigulationLocalizeBase<T> : SingletonModelBase<T> where T : ConfigulationLocalizeBase<T>, new()
    {
        /// <summary>
        /// 言語リスト
        /// </summary>
        [XmlArray(nameof(Languages))]
        [XmlArrayItem(nameof(Language))]
        private List<Language> _Languages = new List<Language>();

        /// <summary>
        /// 言語リストプロパティ
        /// </summary>
        public List<Language> Languages
        {
            get
            {
                return _Languages;
            }
            set
            {
                _Languages = value;
            }
        }

        /// <summary>
        /// 別Configモデルからのデータコピー関数
        /// </summary>
        /// <param name="configulationLocalize"></param>
        public void Copy(T configulationLocalize)
        {
            // Assigns the other instance's list object itself, so both configs then share one list
            // and an edit made through either is seen by both; a null list on the source is
            // carried over as null.
            Languages = configulationLocalize.Languages;
        }
    }

    /// <summary>
    /// 言語・CultureInfo情報クラス
    /// </summary>
    public class Language
    {
        /// <summary>
        /// CultureInfoName変数
        /// </summary>
        [XmlElement(nameof(CultureInfoName))]
        private string _CultureInfoName = "";

        /// <summary>
        /// Starts empty like the other two strings, so a Language built without values reads back
        /// empty strings rather than null.
        /// </summary>
        [XmlElement(nameof(JobLocale))]
        private string _JobLocale = "";

        [XmlElement(nameof(Suffix))]
        private string _Suffix = "";

        /// <summary>
        /// CultureInfoName
        /// </summary>
        public string CultureInfoName
        {
            get
            {
                return _CultureInfoName;
            }
            set
            {
                _CultureInfoName = value;
            }
        }

        public string JobLocale
        {
            get
            {
                return _JobLocale;
            }
            set
            {
                _JobLocale = value;
            }
        }

        public string Suffix
        {
            get
            {
                return _Suffix;
            }
            set
            {
                _Suffix = value;
            }
        }
    }
}
