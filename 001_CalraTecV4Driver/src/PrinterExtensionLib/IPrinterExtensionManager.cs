using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrinterExtensionManager (IUnknown only, no DispIds)
    /// </summary>
    [Guid("93C6EB8C-B001-4355-9629-8E8A1B3F8E77")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterExtensionManager
    {
        /// <summary>
        /// EnableEvents method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableEvents([In] Guid printerDriverId);

        /// <summary>
        /// DisableEvents method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableEvents();
    }

    /// <summary>
    /// IPrinterExtensionEvent (source interface of PrinterExtensionManager)
    /// </summary>
    [Guid("C093CB63-5EF5-4585-AF8E-4D5637487B57")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterExtensionEvent
    {
        /// <summary>
        /// OnDriverEvent method
        /// </summary>
        [DispId(12201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDriverEvent([In][MarshalAs(UnmanagedType.Interface)] IPrinterExtensionEventArgs pEventArgs);

        /// <summary>
        /// OnPrinterQueuesEnumerated method
        /// </summary>
        [DispId(12202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnPrinterQueuesEnumerated([In][MarshalAs(UnmanagedType.Interface)] IPrinterExtensionContextCollection pContextCollection);
    }

    /// <summary>
    /// IPrinterExtensionEvent_Event. There is no event provider class: subscribe with
    /// ComAwareEventInfo, which advises a sink on the connection point of IPrinterExtensionEvent.
    /// </summary>
    [ComEventInterface(typeof(IPrinterExtensionEvent), typeof(IPrinterExtensionEvent))]
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.IPrinterExtensionEvent_Event")]
    [ComVisible(false)]
    public interface IPrinterExtensionEvent_Event
    {
        /// <summary>
        /// OnDriverEvent
        /// </summary>
        event IPrinterExtensionEvent_OnDriverEventEventHandler OnDriverEvent;
    }

    /// <summary>
    /// PrinterExtensionManager (creatable coclass; its default interface is IPrinterExtensionManager)
    /// </summary>
    [Guid("93C6EB8C-B001-4355-9629-8E8A1B3F8E77")]
    [CoClass(typeof(PrinterExtensionManagerClass))]
    [ComImport]
    [TypeIdentifier]
    public interface PrinterExtensionManager : IPrinterExtensionManager, IPrinterExtensionEvent_Event
    {
    }

    /// <summary>
    /// PrinterExtensionManagerClass: CoCreateInstance of CLSID_PrinterExtensionManager
    /// </summary>
    [Guid("331B60DA-9E90-4DD0-9C84-EAC4E659B61F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class PrinterExtensionManagerClass
    {
    }
}
