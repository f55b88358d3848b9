/*
 * Keyboard filtering helpers for WPF text input. CheckSubKeyDown polls the keyboard for a held
 * modifier from the static _SubKeys list, and its result is passed as the subKey argument to
 * CheckHotkey, IsHotkey and CheckInputKey. Hotkeys count only when that subKey is left or right
 * Ctrl. CheckInputKey asks each InputKeysEnum for its kind and accepts plain list or range entries
 * only when no modifier is held. It accepts the _SUB variants only with Shift, and OTHER with
 * anything. Modifier detection depends on the order of _SubKeys.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace CalraTec.V4Driver.PrinterExtension.Extention
{
    /// <summary>
    /// Windows Key拡張メソッド
    /// </summary>
    internal static class KeyExt
    {
        //[設計書_RP-P7RC1-CSPrintFW C# Keyボード入力の禁則方”]
        //拡張性を確保するため外部定義可能な領域を確保
        private static List<Key> _SubKeys = new List<Key>()
        {
            Key.LeftShift,
            Key.RightShift,

            Key.LeftAlt,
            Key.RightAlt,

            Key.LeftCtrl,
            Key.RightCtrl
        };

        /// <summary>
        /// SHIFTキー判定
        /// </summary>
        /// <param name="key">Windows.Input.Key</param>
        /// <returns>判定結果</returns>
        public static bool IsShiftKey(this Key key)
        {
            bool ret = false;

            //SHIFTキー
            if((key == Key.LeftShift)||(key == Key.RightShift))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 未定義キー判定
        /// </summary>
        /// <param name="key">Windows.Input.Key</param>
        /// <returns>判定結果</returns>
        public static bool IsNoneKey(this Key key)
        {
            bool ret = false;

            //NONEキー
            if (key == Key.None)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// SubKeyにあたるKeyが押されているかをチェック
        /// </summary>
        /// <returns>判定結果</returns>
        public static Key CheckSubKeyDown()
        {
            // Stays None when no listed modifier is down, which the LIST and RANGE branches of
            // CheckInputKey read as no modifier held.
            Key key = Key.None;

            // Scans in list order and stops at the first hit, so with Shift and Ctrl both held the
            // result is Shift, and a Ctrl hotkey pressed together with Shift is not reported as
            // Ctrl.
            foreach (var subKey in _SubKeys)
            {
                // GetKeyStates returns flags, so an exact Down compare misses a key whose Toggled
                // bit is also set. The next branch accepts Down together with Toggled; a key
                // reporting Down|Toggled fails here and matches there.
                if (KeyStates.Down == Keyboard.GetKeyStates(subKey))
                {
                    key = subKey;
                    break;
                }
                else if ((KeyStates.Down | KeyStates.Toggled) == Keyboard.GetKeyStates(subKey))
                {
                    key = subKey;
                    break;
                }
            }

            return key;
        }

        /// <summary>
        /// ホットキー判定
        /// </summary>
        /// <param name="mainKey">メインKey</param>
        /// <param name="subKey">サブKey</param>
        /// <param name="hotKeyEnums">判定用リスト</param>
        /// <returns>判定結果</returns>
        public static bool CheckHotkey(this Key mainKey, Key subKey, HotKeyEnum[] hotKeyEnums)
        {
            bool ret = false;

            //Ctrl押下時のみ
            if((subKey == Key.LeftCtrl)||(subKey == Key.RightCtrl))
            {
                if(hotKeyEnums != null)
                {
                    // Each HotKeyEnum is mapped through GetHotKey and compared to the main key;
                    // any match makes the result true, and a null list leaves it false.
                    foreach (var hotKey in hotKeyEnums)
                    {
                        //一致するか
                        if(hotKey.GetHotKey() == mainKey)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// ホットキーであるか判定
        /// </summary>
        /// <param name="mainKey">メインキー</param>
        /// <param name="subKey">サブキー</param>
        /// <returns>判定結果</returns>
        public static bool IsHotkey(this Key mainKey, Key subKey)
        {
            bool ret = false;

            //Ctrl押下時のみ
            if ((subKey == Key.LeftCtrl) || (subKey == Key.RightCtrl))
            {
                // Unlike CheckHotkey, the candidates come from HotKeyEnumExt.GetHotKeys instead of
                // a list given by the caller.
                foreach(var hotKey in HotKeyEnumExt.GetHotKeys())
                {
                    //一致するか
                    if (hotKey == mainKey)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// InputKeyか判定
        /// </summary>
        /// <param name="mainKey">メインキー</param>
        /// <param name="subKey">サブキー</param>
        /// <param name="inputKeysEnums">判定用リスト</param>
        /// <returns>判定結果</returns>
        public static bool CheckInputKey(this Key mainKey, Key subKey, InputKeysEnum[] inputKeysEnums)
        {
            bool ret = false;

            // The array is iterated without a null check, so callers must pass one; an empty array
            // gives false.
            foreach(var inputKeysEnum in inputKeysEnums)
            {
                switch (inputKeysEnum.GetInputKeysType())
                {
                    // Plain entries apply only when no modifier is held. For example, D1 with
                    // subKey None passes a LIST containing D1, but the same key with LeftShift
                    // does not.
                    case InputKeysTypeEnum.LIST:
                        if (subKey.IsNoneKey())
                        {
                            ret = CheckList(mainKey, inputKeysEnum.GetList());
                        }
                        break;
                    // SUB entries are checked only when the sub key is Shift; Ctrl or Alt leaves
                    // ret false.
                    case InputKeysTypeEnum.LIST_SUB:
                        ret = CheckList(mainKey, subKey, inputKeysEnum.GetList());
                        break;
                    case InputKeysTypeEnum.RANGE:
                        if (subKey.IsNoneKey())
                        {
                            ret = CheckRange(mainKey, inputKeysEnum.GetRange());
                        }
                        break;
                    case InputKeysTypeEnum.RANGE_SUB:
                        ret = CheckRange(mainKey, subKey, inputKeysEnum.GetRange());
                        break;
                    // OTHER accepts any key regardless of modifier.
                    case InputKeysTypeEnum.OTHER:
                        ret = true;
                        break;
                    default:
                        break;
                }

                // Stops at the first entry that accepts the key, so a later entry cannot turn the
                // result back to false.
                if(ret)
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Rangeリスト比較判定
        /// </summary>
        /// <param name="mainKey">メインキー</param>
        /// <param name="range">範囲</param>
        /// <returns>判定結果</returns>
        private static bool CheckRange(Key mainKey, Tuple<Key, Key> range)
        {

            bool ret = false;

            if(range == null)
            {
                // A missing range is logged and counts as no match.
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                // Compares the Key enum's numeric values, so every Key member between the bounds
                // passes, inclusive. For example, a D0 to D9 range accepts D5, whose value lies
                // between them.
                if ((range.Item1 <= mainKey) && (mainKey <= range.Item2))
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Rangeリスト比較判定
        /// </summary>
        /// <param name="mainKey">メインキー</param>
        /// <param name="subKey">サブキー</param>
        /// <param name="range">範囲</param>
        /// <returns>判定結果</returns>
        private static bool CheckRange(Key mainKey, Key subKey, Tuple<Key, Key> range)
        {
            bool ret = false;

            // Checks the range only when the sub key is Shift; any other modifier gives false.
            if (subKey.IsShiftKey())
            {
                ret = CheckRange(mainKey, range);
            }

            return ret;
        }

        /// <summary>
        /// Listリスト比較判定
        /// </summary>
        /// <param name="mainKey">メインキー</param>
        /// <param name="keys">対象list</param>
        /// <returns>判定結果</returns>
        private static bool CheckList(Key mainKey, List<Key> keys)
        {
            bool ret = false;

            if (keys == null)
            {
                // A missing list is logged and counts as no match.
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                if (keys.Contains(mainKey))
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Listリスト比較判定
        /// </summary>
        /// <param name="mainKey">メインキー</param>
        /// <param name="subKey">サブキー</param>
        /// <param name="keys">対象list</param>
        /// <returns>判定結果</returns>
        private static bool CheckList(Key mainKey, Key subKey, List<Key> keys)
        {
            bool ret = false;

            // Checks the list only when the sub key is Shift; other modifiers give false.
            if (subKey.IsShiftKey())
            {
                ret = CheckList(mainKey, keys);
            }

            return ret;
        }
    }
}
