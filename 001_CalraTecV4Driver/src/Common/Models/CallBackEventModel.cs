/*
 * Declares a model type that adds no members to ModelBase.
 */
using System.Xml.Serialization;

using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models
{
    public class CallBackEventModel : ModelBase
    {
    }
}
