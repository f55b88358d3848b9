/*
 * Binds two native AES routines, Encode_AES and Decode_AES, to private delegate fields through the
 * DllManagerBase lookup, and exposes them through a single lazily created shared instance.
 * SetMethods resolves both entry points by name via GetMethodDelegate, and this class's
 * GetDelegateForFunctionPointer override turns a raw function pointer into the matching delegate
 * type. The public Encode_AES and Decode_AES calls forward straight to those fields, so SetMethods
 * must have returned true before either is used. On finalization the instance calls the base Free.
 */
using CalraTec.V4Driver.Common.Managers.Base;
using System;
using System.Runtime.InteropServices;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// Cryption.dll管理
    /// </summary>
    internal class CryptionDllManager : DllManagerBase
    {
        // メソッド名の定義
        private static readonly string ENCODE_AES_NAME = "Encode_AES";
        private static readonly string DECODE_AES_NAME = "Decode_AES";

        #region delegate
        /// <summary>
        /// delegate Encode_AES
        /// </summary>
        /// <param name="pszUserKey"></param>
        /// <param name="pszIn"></param>
        /// <param name="pszOut"></param>
        /// <param name="pdwNeeded"></param>
        /// <returns></returns>
        private delegate int EncodeAES(string pszUserKey, byte[] pszIn, byte[] pszOut, ref uint pdwNeeded);

        /// <summary>
        /// delegate Decode_AES
        /// </summary>
        /// <param name="pszUserKey"></param>
        /// <param name="pszIn"></param>
        /// <param name="dwInBuffer"></param>
        /// <param name="pszOut"></param>
        /// <param name="pdwNeeded"></param>
        /// <returns></returns>
        private delegate int DecodeAES(string pszUserKey, byte[] pszIn, uint dwInBuffer, byte[] pszOut, ref uint pdwNeeded);

        /// <summary>
        /// Both fields stay null until SetMethods binds them; invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        private EncodeAES _EncodeAES;
        private DecodeAES _DecodeAES;
        #endregion

        #region シングルトン
        protected static CryptionDllManager _Instance;

        public static CryptionDllManager Instance
        {
            get
            {
                // The instance is created on first access, and every later access returns that
                // same object.
                if (_Instance == null)
                {
                    _Instance = new CryptionDllManager();
                }
                return _Instance;
            }
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CryptionDllManager()
        {
            // Releasing resources is left to the base class's Free.
            Free();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 各メソッド設定
        /// </summary>
        /// <returns></returns>
        public override bool SetMethods()
        {
            bool rep = false;

            // The && short-circuits, so if Encode_AES cannot be bound, Decode_AES is not
            // attempted; true means both fields are set.
            if (this.SetEncode_AES() && this.SetDecode_AES())
            {
                rep = true;
            }

            return rep;
        }

        /// <summary>
        /// Encode_AES
        /// </summary>
        /// <param name="pszUserKey"></param>
        /// <param name="pszIn"></param>
        /// <param name="pszOut"></param>
        /// <param name="pdwNeeded"></param>
        /// <returns></returns>
        public int Encode_AES(string pszUserKey, byte[] pszIn, byte[] pszOut, ref uint pdwNeeded)
        {
            // pdwNeeded is passed by reference, so any value the native routine writes into it is
            // visible to the caller afterwards.
            return this._EncodeAES(pszUserKey, pszIn, pszOut, ref pdwNeeded);
        }

        /// <summary>
        /// Decode_AES
        /// </summary>
        /// <param name="pszUserKey"></param>
        /// <param name="pszIn"></param>
        /// <param name="dwInBuffer"></param>
        /// <param name="pszOut"></param>
        /// <param name="pdwNeeded"></param>
        /// <returns></returns>
        public int Decode_AES(string pszUserKey, byte[] pszIn, uint dwInBuffer, byte[] pszOut, ref uint pdwNeeded)
        {
            // Unlike encoding, decoding passes the input length explicitly as dwInBuffer.
            return this._DecodeAES(pszUserKey, pszIn, dwInBuffer, pszOut, ref pdwNeeded);
        }
        #endregion

        #region メソッド（プライベート）
        /// <summary>
        /// Encode_AES設定
        /// </summary>
        /// <returns></returns>
        private bool SetEncode_AES()
        {
            bool rep = true;

            this._EncodeAES = (EncodeAES)this.GetMethodDelegate(typeof(EncodeAES), ENCODE_AES_NAME);
            // A null result, for example when the override below does not recognise the type,
            // makes this binding report false.
            if (object.Equals(this._EncodeAES, null))
            {
                rep = false;
            }

            return rep;
        }

        /// <summary>
        /// Decode_AES設定
        /// </summary>
        /// <returns></returns>
        private bool SetDecode_AES()
        {
            bool rep = true;

            this._DecodeAES = (DecodeAES)this.GetMethodDelegate(typeof(DecodeAES), DECODE_AES_NAME);
            if (object.Equals(this._DecodeAES, null))
            {
                rep = false;
            }

            return rep;
        }

        /// <summary>
        /// デリゲートの型に変換
        /// </summary>
        /// <param name="functionPointer"></param>
        /// <param name="delegateType"></param>
        /// <returns></returns>
        protected override Delegate GetDelegateForFunctionPointer(IntPtr functionPointer, Type delegateType)
        {
            Delegate rep = null;

            // Only the two private delegate types are recognised; any other type falls through and
            // null is returned.
            if (delegateType == typeof(EncodeAES))
            {
                rep = (EncodeAES)Marshal.GetDelegateForFunctionPointer(functionPointer, typeof(EncodeAES));
            }
            else if (delegateType == typeof(DecodeAES))
            {
                rep = (DecodeAES)Marshal.GetDelegateForFunctionPointer(functionPointer, typeof(DecodeAES));
            }

            return rep;
        }
        #endregion
    }
}
