internal sealed class InterfaceIids
{
    internal static global::System.ReadOnlySpan<byte> Capture()
    {
        return new byte[16]
        {
	        87, 31, 29, 172, 206, 145, 67, 80, 160, 169,
	        206, 162, 75, 174, 204, 195
        };
    }

    internal static global::System.ReadOnlySpan<byte> CaptureImage()
    {
        return new byte[16]
        {
	        232, 97, 39, 18, 189, 103, 254, 84, 188, 187,
	        245, 214, 191, 165, 135, 228
        };
    }
}
