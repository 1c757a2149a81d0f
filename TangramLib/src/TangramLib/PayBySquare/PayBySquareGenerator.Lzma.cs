using System.IO;
using SharpCompress.Compressors.LZMA;

namespace TangramLib.PayBySquare;

public static partial class PayBySquareGenerator
{
    /// <summary>
    /// Raw LZMA1 stream as PAY BY SQUARE expects it: lc=3, lp=0, pb=2, dictionary 2^17 bytes, no
    /// .lzma header (the length travels in the PAY BY SQUARE header instead).
    /// </summary>
    private static byte[] CompressLzmaRaw(byte[] data)
    {
        using var output = new MemoryStream();
        using (var lzma = new LzmaStream(new LzmaEncoderProperties(true, 1 << 17), false, output))
        {
            lzma.Write(data, 0, data.Length);
        }
        return output.ToArray();
    }
}
