/*
 * Asynchronous counterpart for the localize queue property bag. GetReadSream awaits a FileManager
 * read at the path and name set by Init. Parse deserializes the stream into
 * LocalizeQueuePropertyBag and copies it into the shared singleton instance, which is where other
 * code reads these values.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using System.Threading.Tasks;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Managers.Base;

using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.Managers.ConfigurationManagers
{
    internal class LocalizeQueuePropertyBagManager : ConfigurationManagerBase<LocalizeQueuePropertyBagManager>
    {

        public async Task<Stream> GetReadSream()
        {
            var fileManager = new FileManager();
            // The bool result of the creation is ignored; only the stream, possibly null, reaches
            // the caller.
            await fileManager.AsyncCreateReadStream(_ApplicationPath,_FileName);
            return fileManager.ReadStream;
        }

        public bool Parse(Stream stream)
        {
            var result = false;

            if (object.Equals(stream,null))
            {
                LogManager.Log(LogMessage.MSG021);
                // A null stream is logged and returns false before any deserialization.
                LogManager.Log("Stream","Null" ,LogEnum.ERROR,1);
                return result;
            }

            // Deserialization exceptions are not caught here and reach the caller.
            var configuration = XmlSerialize<LocalizeQueuePropertyBag>(stream);

            var configurationManaer = SingletonModelBase<LocalizeQueuePropertyBag>.Instance;

            // Copies into the shared instance so existing holders of it see the new values.
            configurationManaer.Copy(configuration);


            if(object.Equals(configurationManaer,null))
            {
                LogManager.Log(LogMessage.MSG026);
                return result;
            }

            result = true;

            return result;

        }

    }
}
