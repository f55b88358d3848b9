/*
 * Writes backup XML files for capabilities, tickets, output tickets and the driver, queue and user
 * property bags. Each public method picks the matching entry from the Configuration singleton
 * captured in the constructor and hands the data to one of three WriteBackup overloads. The
 * PropertyBagNode overload flattens the node into a schema-name-to-value dictionary and passes it
 * to the dictionary overload, which builds the XML. Every overload first checks the entry's Backup
 * flag and writes nothing when it is off; otherwise the file goes to the entry's Directory under
 * its BackupFileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using V4DriverCommon = CalraTec.V4Driver.Common;
using System.Xml.Linq;
using System.Threading.Tasks;

using CalraTec.V4Driver.Common;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class BackupManager : SingletonManagerBase<BackupManager>
    {
        private Configuration _Configuration;

        public BackupManager()
        {
            // Only the reference is kept. Values copied into this same singleton later, as
            // ConfigurationManager.Parse does, are visible here at write time.
            _Configuration = SingletonModelBase<Configuration>.Instance;
        }

        public async Task BackupCapabilities(XElement xElement)
        {
            var capabilities = _Configuration.Capabilities;

            await WriteBackup(xElement, capabilities);
        }

        public async Task BackupTickets(XElement xElement)
        {
            var tickets = _Configuration.Tickets;

            await WriteBackup(xElement, tickets);
        }

        /// <summary>
        /// This method and the property-bag methods below return void, so callers cannot await
        /// them, and the write may still be in progress when the call returns.
        /// </summary>
        public async void BackupTicketsOutput(XElement xElement)
        {
            var ticketsOutput = _Configuration.OutputTickets;

            await WriteBackup(xElement, ticketsOutput);
        }

        public async void BackupPropertyBagDriver(PropertyBagNode propertyBagNode)
        {
            var propertyBag = _Configuration.DriverPropertyBag;

            await WriteBackup(propertyBagNode, propertyBag);
        }

        public async void BackupPropertyBagDriver(Dictionary<string, string> keyValues)
        {
            var propertyBag = _Configuration.DriverPropertyBag;

            await WriteBackup(keyValues, propertyBag);
        }

        public async void BackupPropertyBagQueue(PropertyBagNode propertyBagNode)
        {
            var propertyBag = _Configuration.QueuePropertyBag;

            await WriteBackup(propertyBagNode, propertyBag);
        }

        public async void BackupPropertyBagQueue(Dictionary<string, string> keyValues)
        {
            var propertyBag = _Configuration.QueuePropertyBag;

            await WriteBackup(keyValues, propertyBag);
        }

        public async void BackupPropertyBagUser(PropertyBagNode propertyBagNode)
        {
            var propertyBag = _Configuration.UserPropertyBag;

            await WriteBackup(propertyBagNode, propertyBag);
        }

        public async void BackupPropertyBagUser(Dictionary<string, string> keyValues)
        {
            var propertyBag = _Configuration.UserPropertyBag;

            await WriteBackup(keyValues, propertyBag);
        }

        private async Task WriteBackup<T>(XElement xElement, T filePathModel)
            where T : FilePathBase<T>
        {
            // ConfigurationLogExt.Bool turns the Backup setting into a flag; when it is false the
            // method returns before any file is opened.
            if (!ConfigurationLogExt.Bool(filePathModel.Backup))
            {
                return;
            }

            var path = filePathModel.Directory;
            var fileName = filePathModel.BackupFileName;

            FileManager fileManager = new FileManager();
            await fileManager.AsyncCreateWriteStream(path, fileName);
            // The using block disposes the write stream after saving; when the stream is not
            // writable nothing is saved.
            using (var stream = fileManager.WriteStream)
            {
                if (stream.CanWrite)
                {
                    xElement.Save(stream);
                }
            }
        }

        private async Task WriteBackup<T>(PropertyBagNode propertyBagNode, T filePathModel)
            where T : FilePathBase<T>
        {
            if (!ConfigurationLogExt.Bool(filePathModel.Backup))
            {
                return;
            }

            try
            {
                // A null node ends the method with no file written.
                if (Equals(propertyBagNode, null))
                {
                    return;
                }

                List<string> key = new List<string>(propertyBagNode.PropertyNodeDictionary.Keys);

                // 作る
                Dictionary<string, string> keyValues = new Dictionary<string, string>();
                foreach (string propName in key)
                {
                    PropertyNode propertyNode = propertyBagNode.PropertyNodeDictionary[propName];

                    // Key:スキーマ名 Value:値
                    var name = propertyNode.SchemaName;
                    var value = propertyNode.PropertyValue;

                    // Dictionary.Add throws on a repeated schema name. The exception is caught
                    // below and logged, and then no backup is written for this bag at all.
                    keyValues.Add(name, value);
                }

                // The dictionary overload checks the Backup flag again before writing.
                await WriteBackup(keyValues, filePathModel);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        }

        private async Task WriteBackup<T>(Dictionary<string, string> keyValues, T filePathModel)
            where T : FilePathBase<T>
        {
            if (!ConfigurationLogExt.Bool(filePathModel.Backup))
            {
                return;
            }

            // Element and attribute names come from the NodeEnum and AttributeEnum strings, so the
            // file shape follows those constants.
            XName propertyBagName = XName.Get(NodeEnum.PROPERTY_BAG.GetString());
            XName propertyName = XName.Get(NodeEnum.PROPERTY.GetString());
            XName stringName = XName.Get(NodeEnum.STRING.GetString());
            XName nameName = XName.Get(AttributeEnum.NAME.GetString());

            // root
            XElement xElementRoot = new XElement(propertyBagName);

            // スキーマ名、値を保存
            foreach (string propName in new List<string>(keyValues.Keys))
            {
                // Each entry has its own try block, so a failing entry is logged and skipped while
                // the rest are still written.
                try
                {
                    string propValue = keyValues[propName];

                    // Each key becomes one PROPERTY element whose NAME attribute is the key and
                    // whose STRING child holds the value. For two keys, the root gets two PROPERTY
                    // children in key enumeration order.
                    XElement xElementString = new XElement(stringName, propValue);
                    XElement xElementProperty = new XElement(propertyName, xElementString);

                    xElementProperty.SetAttributeValue(nameName, propName);

                    xElementRoot.Add(xElementProperty);
                }
                 catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }

            var path = filePathModel.Directory;
            var fileName = filePathModel.BackupFileName;

            FileManager fileManager = new FileManager();
            await fileManager.AsyncCreateWriteStream(path, fileName);
            // File creation errors are not caught in this overload; when it is called from the
            // PropertyBagNode overload, that overload's catch logs them.
            using (var stream = fileManager.WriteStream)
            {
                if (stream.CanWrite)
                {
                    xElementRoot.Save(stream);
                }
            }
        }
    }
}
