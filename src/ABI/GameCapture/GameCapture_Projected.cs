using System;
using System.Runtime.InteropServices;
using WinRT;
namespace ABI.GameCapture
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public unsafe struct CaptureImage
    {
        /// <summary>
        /// Returns null for a null image; otherwise wraps the object through MarshalInspectable
        /// with the IUnknown vtable layout and the fixed interface id given here.
        /// </summary>
        public static WinRT.IObjectReference CreateMarshaler(global::GameCapture.CaptureImage obj) => obj is not null ? WinRT.MarshalInspectable<global::GameCapture.CaptureImage>.CreateMarshaler<WinRT.Interop.IUnknownVftbl>(obj, new Guid("4a5b0175-0d85-3b5b-871d-27b5b3ed7d4e")) : null;
        /// <summary>
        /// Unlike CreateMarshaler, a null image is passed straight on to MarshalInspectable, which
        /// produces the value-type reference for it.
        /// </summary>
        public static WinRT.ObjectReferenceValue CreateMarshaler2(global::GameCapture.CaptureImage obj) => WinRT.MarshalInspectable<object>.CreateMarshaler2(obj is not null ? obj : null, new Guid("4a5b0175-0d85-3b5b-871d-27b5b3ed7d4e"));
        /// <summary>
        /// A null reference maps to IntPtr.Zero; otherwise the raw pointer is read from the
        /// reference.
        /// </summary>
        public static IntPtr GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        /// <summary>
        /// Hands the pointer to the projected class's own FromAbi.
        /// </summary>
        public static global::GameCapture.CaptureImage FromAbi(IntPtr thisPtr) => global::GameCapture.CaptureImage.FromAbi(thisPtr);
        /// <summary>
        /// Detach gives the returned pointer its own reference, which the caller then owns and must
        /// later release with DisposeAbi; a null image yields IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::GameCapture.CaptureImage obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        /// <summary>
        /// Each element goes through CreateMarshaler2, so the resulting array is later released
        /// with DisposeMarshalerArray.
        /// </summary>
        public static MarshalInterfaceHelper<global::GameCapture.CaptureImage>.MarshalerArray CreateMarshalerArray(global::GameCapture.CaptureImage[] array) => MarshalInterfaceHelper<global::GameCapture.CaptureImage>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::GameCapture.CaptureImage>.GetAbiArray(box);
        /// <summary>
        /// Converts each native element back with FromAbi.
        /// </summary>
        public static global::GameCapture.CaptureImage[] FromAbiArray(object box) => MarshalInterfaceHelper<global::GameCapture.CaptureImage>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so every pointer in the data block is an owned
        /// reference that DisposeAbiArray releases.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::GameCapture.CaptureImage[] array) => MarshalInterfaceHelper<global::GameCapture.CaptureImage>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Each Dispose method below releases what its matching Create or From method produced.
        /// </summary>
        public static unsafe void DisposeMarshaler(IObjectReference value) => WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public unsafe static void DisposeMarshalerArray(MarshalInterfaceHelper<global::GameCapture.CaptureImage>.MarshalerArray array) => MarshalInterfaceHelper<global::GameCapture.CaptureImage>.DisposeMarshalerArray(array);
        public unsafe static void DisposeAbi(IntPtr abi) => WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public unsafe static void DisposeAbiArray(object box) => WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    internal static class ICaptureMethods
    {
        internal static Guid IID
        {
            get;
        }
    }
    internal static class ICaptureFactoryMethods
    {
        /// <summary>
        /// A new Guid is built from the 16-byte array each time the property is read.
        /// </summary>
        internal static Guid IID => new Guid(new byte[] { 0x4A, 0x5B, 0x01, 0x75, 0x0D, 0x85, 0x3B, 0x5B, 0x87, 0x1D, 0x27, 0xB5, 0xB3, 0xED, 0x7D, 0x4E });
    }
    internal static class ICaptureImageMethods
    {
        internal static Guid IID
        {
            get;
        }
    }
    internal static class ICaptureImageFactoryMethods
    {
        internal static Guid IID => new Guid(new byte[] { 0x7A, 0x73, 0x8F, 0x2F, 0x93, 0xFF, 0xE1, 0x5B, 0x81, 0xBF, 0xB9, 0xAE, 0x71, 0x31, 0xA9, 0xEC });
    }
}
namespace GameCapture
{
    /// <summary>
    /// A plain pair of ints whose native layout and marshaling come from the helper type named in
    /// the attribute.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("GameCapture")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.GameCapture.ImageSize))]
    public struct ImageSize : global::System.IEquatable<ImageSize>
    {
        public int Width;
        public int Height;
        /// <summary>
        /// Chaining to this() zero-initializes the struct before both fields are assigned.
        /// </summary>
        public ImageSize(int _Width, int _Height) : this()
        {
            Width = _Width;
            Height = _Height;
        }
        /// <summary>
        /// Two sizes are equal only when both Width and Height match.
        /// </summary>
        public static bool operator ==(global::GameCapture.ImageSize x, global::GameCapture.ImageSize y) => (x.Width == y.Width && x.Height == y.Height);
        public static bool operator !=(global::GameCapture.ImageSize x, global::GameCapture.ImageSize y) => !(x == y);
        public bool Equals(global::GameCapture.ImageSize other) => this == other;
        /// <summary>
        /// Returns false for null or for a boxed value of any other type, then defers to field
        /// equality.
        /// </summary>
        public override bool Equals(object obj) => obj is ImageSize other && this.Equals(other);
        /// <summary>
        /// XOR keeps equal sizes on equal hashes, but swapped sizes collide: (3,5) and (5,3) both
        /// give 3^5 = 6, and any square such as (4,4) gives 0.
        /// </summary>
        public override int GetHashCode() => Width.GetHashCode() ^ Height.GetHashCode();
    }
    [global::WinRT.WindowsRuntimeType("GameCapture")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.GameCapture.MinMax))]
    public struct MinMax : global::System.IEquatable<MinMax>
    {
        /// <summary>
        /// The extreme values and their locations are held together as one result value.
        /// </summary>
        public double minVal;
        public double maxVal;
        public global::GameCapture.Point minLoc;
        public global::GameCapture.Point maxLoc;
        public MinMax(double _minVal, double _maxVal, global::GameCapture.Point _minLoc, global::GameCapture.Point _maxLoc) : this()
        {
            minVal = _minVal;
            maxVal = _maxVal;
            minLoc = _minLoc;
            maxLoc = _maxLoc;
        }
        /// <summary>
        /// Two results are equal only when all four fields compare equal.
        /// </summary>
        public static bool operator ==(global::GameCapture.MinMax x, global::GameCapture.MinMax y) => (x.minVal == y.minVal && x.maxVal == y.maxVal && x.minLoc == y.minLoc && x.maxLoc == y.maxLoc);
        public static bool operator !=(global::GameCapture.MinMax x, global::GameCapture.MinMax y) => !(x == y);
        public bool Equals(global::GameCapture.MinMax other) => this == other;
        public override bool Equals(object obj) => obj is MinMax other && this.Equals(other);
        /// <summary>
        /// The four field hashes are combined with XOR, the same scheme ImageSize uses.
        /// </summary>
        public override int GetHashCode() => minVal.GetHashCode() ^ maxVal.GetHashCode() ^ minLoc.GetHashCode() ^ maxLoc.GetHashCode();
    }
}
