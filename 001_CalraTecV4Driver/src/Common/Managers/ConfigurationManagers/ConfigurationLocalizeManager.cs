/*
 * Loads the localize configuration. GetReadSream opens the file at _ApplicationPath and _FileName,
 * both set by Init, through a FileManager synchronously. Parse deserializes the stream into
 * ConfigulationLocalize and copies the result into the shared singleton, so other code reading
 * that instance sees the new values.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Managers.Base;

using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.Managers.ConfigurationManagers
{
    internal class ConfigurationLocalizeManager : ConfigurationManagerBase<ConfigurationLocalizeManager>
    {

        public Stream GetReadSream()
        {
            var fileManager = new FileManager();
            // The bool result is discarded, so callers learn of a failure only by getting a null
            // or unusable stream.
            fileManager.SyncCreateReadStream(_ApplicationPath,_FileName);
            return fileManager.ReadStream;
        }

        public bool Parse(Stream stream)
        {
            var result = false;

            if (object.Equals(stream,null))
            {
                LogManager.Log(LogMessage.MSG021);
                // A null stream is logged and reported as false, and no deserialization is
                // attempted.
                LogManager.Log("Stream","Null" ,LogEnum.ERROR,1);
                return result;
            }

            // XML errors are not caught here and propagate to the caller.
            var configuration = XmlSerialize<ConfigulationLocalize>(stream);

            var configurationManaer = SingletonModelBase<ConfigulationLocalize>.Instance;

            // Values are copied into the existing shared instance rather than replacing it, so
            // references held elsewhere stay valid.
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
