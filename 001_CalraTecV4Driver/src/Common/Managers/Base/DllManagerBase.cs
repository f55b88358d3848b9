/*
 * Wraps a native library loaded through kernel32. Load appends the DLL extension and keeps the
 * module handle, and IsEnabled treats a zero handle as not loaded. GetMethodDelegate looks up an
 * export by name and passes its pointer to GetDelegateForFunctionPointer, which subclasses
 * override to build the delegate; SetMethods is the matching hook for binding exports and returns
 * true by default. Call order is Load, then SetMethods or GetMethodDelegate, then Free.
 */
using System;
using System.Runtime.InteropServices;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.Managers.Base
{
    internal class DllManagerBase
    {
        private IntPtr _ModuleHandle = IntPtr.Zero;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        public void Load(string dllFileName)
        {
            dllFileName += ExtentionEnumExt.GetString(ExtentionEnum.DLL);
            // A failed load returns zero, which IsEnabled later reports as not loaded; the log
            // lines below are written either way.
            _ModuleHandle = LoadLibrary(dllFileName);
            LogManager.Log(LogMessage.MSG117);
            LogManager.Log_TARGET(dllFileName, LogEnum.TARGET);
        }

        /// <summary>
        /// The handle is reset after freeing, so IsEnabled reports false afterwards.
        /// </summary>
        public void Free()
        {
            if (IsEnabled())
            {
                FreeLibrary(_ModuleHandle);
                _ModuleHandle = IntPtr.Zero;
            }
        }

        public bool IsEnabled()
        {
            var result = true;
            // object.Equals boxes both IntPtr values and compares them by value, so any nonzero
            // handle counts as loaded.
            if (object.Equals(_ModuleHandle, IntPtr.Zero))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Base version binds nothing and reports success.
        /// </summary>
        public virtual bool SetMethods()
        {
            return true;
        }

        protected Delegate GetMethodDelegate(Type delegateType, string dllMethodName)
        {

            Delegate deegate = null;

            if (IsEnabled())
            {
                var funcHandle = GetProcAddress(_ModuleHandle, dllMethodName);
                // An export that does not exist gives a zero pointer, and the method returns null
                // without logging.
                if (!funcHandle.Equals(IntPtr.Zero))
                {
                    try
                    {
                        deegate = GetDelegateForFunctionPointer(funcHandle, delegateType);
                    }
                    catch (Exception exception)
                    {
                        // A failed conversion is logged, and null is still returned.
                        LogManager.Log(exception, LogEnum.ERROR);
                    }

                }
            }

            return deegate;
        }

        /// <summary>
        /// The base returns null, so GetMethodDelegate yields null unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual Delegate GetDelegateForFunctionPointer(IntPtr functionPointer , Type delegateType)
        {
            Delegate deegate = null;
            return deegate;
        }

    }
}
