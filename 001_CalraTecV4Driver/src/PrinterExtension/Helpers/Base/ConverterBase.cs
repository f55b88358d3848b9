/*
 * An empty internal class that declares no members of its own.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Windows;

namespace CalraTec.V4Driver.PrinterExtension.Helpers.Base
{
    internal class ConverterBase
    {
    }
}
