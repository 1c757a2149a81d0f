// Stand-in for TerraFluent.Pdf.Reporting written from its callers, handing the drawing to PDFsharp.
using PdfSharp.Drawing;
using QRCoder;
using TerraFluent.Pdf.Reporting.Core;

namespace TerraFluent.Pdf.Reporting.Barcodes;

public enum QrErrorCorrectionLevel { Low, Medium, Quartile, High }

public static class QrCodeExtensions
{
    /// <summary>A square QR code of the given size (points, quiet zone included); QRCoder gives the modules.</summary>
    public static void QrCode(this Container container, string text, float size, QrErrorCorrectionLevel level)
    {
        var ecc = level switch
        {
            QrErrorCorrectionLevel.Low => QRCodeGenerator.ECCLevel.L,
            QrErrorCorrectionLevel.Medium => QRCodeGenerator.ECCLevel.M,
            QrErrorCorrectionLevel.High => QRCodeGenerator.ECCLevel.H,
            _ => QRCodeGenerator.ECCLevel.Q,
        };
        using var generator = new QRCodeGenerator();
        using var data = generator.CreateQrCode(text, ecc);
        container.Set(new QrBox(size, data.ModuleMatrix.Select(r => r.Cast<bool>().ToArray()).ToArray()));
    }

    private sealed class QrBox(float size, bool[][] modules) : Box
    {
        public override float Height(Ctx c, float w) => size;
        public override float Width(Ctx c, float w) => size;
        public override void Draw(Ctx c, float x, float y, float w, float h)
        {
            float m = size / modules.Length;
            for (int r = 0; r < modules.Length; r++)
                for (int k = 0; k < modules[r].Length; k++)
                {
                    if (!modules[r][k]) continue;
                    int e = k;
                    while (e + 1 < modules[r].Length && modules[r][e + 1]) e++;
                    // Slightly taller than a module so that neighbouring rows leave no hairline gaps.
                    c.G.DrawRectangle(XBrushes.Black, x + k * m, y + r * m, (e - k + 1) * m, m + 0.05);
                    k = e;
                }
        }
    }
}
