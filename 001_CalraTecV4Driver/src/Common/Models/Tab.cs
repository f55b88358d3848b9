/*
 * Holds a single FontSize string under the Tab XML root; the property reads and writes the private
 * field unchanged.
 */
using System.Xml;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// タブデータクラス
    /// </summary>
    [XmlRoot("Tab")]
    public class Tab
    {
        [XmlElement("FontSize")]
        private string _FontSize;
        public string FontSize
        {
            get
            {
                return _FontSize;
            }
            set
            {
                _FontSize = value;
            }
        }
    }
}
