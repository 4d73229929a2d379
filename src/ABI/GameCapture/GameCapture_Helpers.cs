namespace ABI.GameCapture
{
    // The ABI helper types that the projection's WindowsRuntimeHelperType attributes name. The
    // component is managed code here, so nothing needs marshalling through them.
    internal static class ICapture
    {
    }

    internal static class ICaptureImage
    {
    }

    internal struct ImageSize
    {
    }

    internal struct MinMax
    {
    }
}
