/*
 * Maps each HotKeyEnum value to a WPF Key. The enum's integer value is the index into a fixed
 * three-key table, and GetHotKeys returns that table as a new list.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Collections.Generic;
using System.Windows.Input;

namespace CalraTec.V4Driver.PrinterExtension.Extention
{
    /// <summary>
    /// ホットキー列挙型拡張
    /// </summary>
    internal static class HotKeyEnumExt
    {
        private static Key[] keys = new Key[] { Key.C, Key.X, Key.V };

        public static Key GetHotKey(this HotKeyEnum hotkeyEnum) => keys[(int)hotkeyEnum];

        public static List<Key> GetHotKeys() => new List<Key>(keys);
    }
}
