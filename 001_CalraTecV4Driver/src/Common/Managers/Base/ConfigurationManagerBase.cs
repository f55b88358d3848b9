/*
 * Generic singleton base for configuration managers. Init builds a file name from a prefix, a
 * common name and the XML extension. The three-argument overload also stores a directory path, but
 * only once that name has been built. Subclasses then open a stream from _ApplicationPath and
 * _FileName and pass it to XmlSerialize, so Init must run before any read.
 */
using System.Text;
using System.Xml.Serialization;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.Managers.Base
{
    internal class ConfigurationManagerBase<T> : SingletonManagerBase<T> where T : ConfigurationManagerBase<T>, new()
    {
        protected readonly ExtentionEnum FILE_EXTENTION = ExtentionEnum.XML;

        protected string _FileName = string.Empty;

        public string FileName
        {
            get
            {
                return _FileName;
            }
        }

        protected string _ApplicationPath = string.Empty;

        public string ApplicationPath
        {
            get
            {
                return _ApplicationPath;
            }
        }

        public bool Init(string applicationPreffix, string commonFileName)
        {
            var result = false;

            try
            {
                var fileNameBuilder = new StringBuilder();
                // For example, prefix "A" and common name "Cfg" give "ACfg", followed by whatever
                // ExtentionEnum.XML.GetString() returns.
                fileNameBuilder.Append(applicationPreffix);
                fileNameBuilder.Append(commonFileName);
                fileNameBuilder.Append(FILE_EXTENTION.GetString());

                _FileName = fileNameBuilder.ToString();

                // If any step above throws, result stays false and _FileName keeps its previous
                // value.
                result = true;
            }
            catch (System.Exception)
            {
            }

            return result;
        }

        public bool Init(string applicationPreffix, string commonFileName, string applicationPath)
        {
            var result = false;

            // The path is stored only when the name was built, so a failed Init leaves
            // ApplicationPath unchanged.
            if(Init(applicationPreffix,commonFileName))
            {
                _ApplicationPath = applicationPath;

                result = true;
            }

            return result;
        }


        /// <summary>
        /// Deserializes rather than serializes, using a new XmlSerializer on each call; exceptions
        /// from bad XML are not caught here and reach the caller.
        /// </summary>
        protected CT XmlSerialize<CT>(System.IO.Stream stream)
        {
            var Xmlerializer = new XmlSerializer(typeof(CT));
            return (CT)Xmlerializer.Deserialize(stream);
        }

    }
}
