/*
 * XML root type that takes all its content from ConfigulationLocalizeBase and adds no members.
 */
using CalraTec.V4Driver.Common.Models.Base;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models
{
    [XmlRoot("LocalizeQueuePropertyBag")]
    public class LocalizeQueuePropertyBag : ConfigulationLocalizeBase<LocalizeQueuePropertyBag>
    {
    }
}
