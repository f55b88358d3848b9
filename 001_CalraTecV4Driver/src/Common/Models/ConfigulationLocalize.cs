using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Xml.Serialization;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// 設定画面の文言
    /// </summary>
    [XmlRoot("ConfigulationLocalize")]
    public class ConfigulationLocalize : ConfigulationLocalizeBase<ConfigulationLocalize>
    {
    }
}
