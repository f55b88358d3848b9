using System.IO;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A property bag of the driver, the queue or the user. GetString throws when the key is
    /// absent.
    /// </summary>
    public interface IPrinterPropertyBag
    {
        string GetString(string name);

        void SetString(string name, string value);

        Stream GetReadStream(string name);

        Stream GetWriteStream(string name);
    }
}
