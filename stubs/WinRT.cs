// Stand-in for the C#/WinRT runtime (package not served here): only the types and members that
// the GameCapture projection files name. There is no Windows Runtime or COM on this platform, so
// the marshalers are not available; nothing in the program calls them.
using System;

namespace WinRT
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Delegate)]
    internal sealed class WindowsRuntimeTypeAttribute : Attribute
    {
        public WindowsRuntimeTypeAttribute(string sourceMetadata) => SourceMetadata = sourceMetadata;
        public string SourceMetadata { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Delegate)]
    internal sealed class WindowsRuntimeHelperTypeAttribute : Attribute
    {
        public WindowsRuntimeHelperTypeAttribute(Type helperType) => HelperType = helperType;
        public Type HelperType { get; }
    }

    public interface IObjectReference : IDisposable
    {
    }

    /// <summary>
    /// Detach and every marshaler member below throw PlatformNotSupportedException, where C#/WinRT
    /// would create or read COM references.
    /// </summary>
    public sealed class ObjectReferenceValue
    {
        public IntPtr Detach() => throw NoRuntime();
        internal static Exception NoRuntime() => new PlatformNotSupportedException("The Windows Runtime is not available on this platform.");
    }

    public static class MarshalInspectable<T>
    {
        public static IObjectReference CreateMarshaler<V>(T o, Guid iid) => throw ObjectReferenceValue.NoRuntime();
        public static ObjectReferenceValue CreateMarshaler2(T o, Guid iid) => throw ObjectReferenceValue.NoRuntime();
        public static void DisposeMarshaler(IObjectReference objRef) => objRef?.Dispose();
        public static void DisposeAbi(IntPtr ptr) => throw ObjectReferenceValue.NoRuntime();
        public static void DisposeAbiArray(object box) => throw ObjectReferenceValue.NoRuntime();
    }

    public static class MarshalInterfaceHelper<T>
    {
        public sealed class MarshalerArray
        {
        }

        public static IntPtr GetAbi(IObjectReference objRef) => throw ObjectReferenceValue.NoRuntime();
        public static MarshalerArray CreateMarshalerArray2(T[] array, Func<T, ObjectReferenceValue> createMarshaler) => throw ObjectReferenceValue.NoRuntime();
        public static (int length, IntPtr data) GetAbiArray(object box) => throw ObjectReferenceValue.NoRuntime();
        public static T[] FromAbiArray(object box, Func<IntPtr, T> fromAbi) => throw ObjectReferenceValue.NoRuntime();
        public static (int length, IntPtr data) FromManagedArray(T[] array, Func<T, IntPtr> fromManaged) => throw ObjectReferenceValue.NoRuntime();
        public static void DisposeMarshalerArray(MarshalerArray array) => throw ObjectReferenceValue.NoRuntime();
    }
}

namespace WinRT.Interop
{
    /// <summary>The three IUnknown slots of a COM vtable.</summary>
    public struct IUnknownVftbl
    {
        public IntPtr QueryInterface;
        public IntPtr AddRef;
        public IntPtr Release;
    }
}
