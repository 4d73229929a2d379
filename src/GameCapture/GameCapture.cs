/*
 * Declares Windows Runtime projections of a GameCapture component: a capture session started
 * asynchronously and later stopped, and a captured image that can be rescaled, grayscaled,
 * exported as a bitmap handle or pointer, and queried with MinMaxLoc, plus two raw vtable layouts.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using WinRT;

#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0649
namespace GameCapture
{
    [global::WinRT.WindowsRuntimeType("GameCapture")]
    [Guid("AC1D1F57-91CE-5043-A0A9-CEA24BAECCC3")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.GameCapture.ICapture))]
    internal interface ICapture
    {
        global::Windows.Foundation.IAsyncOperation<bool> StartMeteorAsync();
        void StopCapture();
        bool IsCapturing();
    }

    [global::WinRT.WindowsRuntimeType("GameCapture")]
    [Guid("122761E8-67BD-54FE-BCBB-F5D6BFA587E4")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.GameCapture.ICaptureImage))]
    internal interface ICaptureImage
    {
        ImageSize Size();
        void Rescale(double scale);
        ulong GetHBitmap();
        void ToGray();
        long GetPtr();
        MinMax MinMaxLoc();
    }


}
namespace WinRT
{
    /// <summary>
    /// Sequential layout mirrors a COM object whose first field is its vtable pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct VftblPtr
    {
        public IntPtr Vftbl;
    }
}
namespace WinRT.Interop
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct IDelegateVftbl
    {
        /// <summary>
        /// IUnknown's three slots must come first so Invoke lands in the delegate vtable's fourth
        /// slot.
        /// </summary>
        public IUnknownVftbl IUnknownVftbl;
        public IntPtr Invoke;
    }
}
#pragma warning restore 0169
#pragma warning restore 0414
#pragma warning restore 0649
