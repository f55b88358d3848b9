/*
 * Text input kinds, TEXT or PASSWORD; INIT is 0 and thus the default.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.Common.Extention
{
    public enum TextType
    {
        INIT,
        TEXT,
        PASSWORD
    }
}
