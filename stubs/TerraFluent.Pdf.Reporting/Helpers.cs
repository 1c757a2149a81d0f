// Stand-in for TerraFluent.Pdf.Reporting written from its callers, handing the drawing to PDFsharp.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace TerraFluent.Pdf.Reporting.Helpers;

public enum Unit { Point, Centimetre }

public sealed class PageSize
{
    internal readonly float Width, Height;
    private PageSize(float width, float height) { Width = width; Height = height; }
    public static readonly PageSize A4 = new(595.28f, 841.89f);
}

/// <summary>Colours, including the few shades of the palette that the callers use.</summary>
public sealed class Color
{
    internal readonly XSolidBrush Brush;
    private Color(uint rgb) => Brush = new XSolidBrush(XColor.FromArgb((int)(0xFF000000 | rgb)));
    internal static readonly Color Black = new(0x000000);
    public static readonly Color White = new(0xFFFFFF);
    public static class Blue { public static readonly Color Darken2 = new(0x1976D2); }
    public static class Grey
    {
        public static readonly Color Lighten2 = new(0xEEEEEE);
        public static readonly Color Lighten4 = new(0xF5F5F5);
    }
}

/// <summary>Font registry: registered TTF bytes, otherwise DejaVu Sans, served to PDFsharp.</summary>
public static class FontFamily
{
    private const string DejaVuDir = "/usr/share/fonts/truetype/dejavu/";
    private static readonly Dictionary<string, byte[]> Faces = new();
    private static readonly Dictionary<(string?, bool, bool, float), XFont> Cache = new();
    private static readonly Resolver FontResolver = new();
    private static readonly XPdfFontOptions Unicode = new(PdfFontEncoding.Unicode);

    /// <summary>Keeps a copy of the font bytes; the stream may be disposed afterwards.</summary>
    public static void Register(string familyName, Stream stream, bool bold, bool italic)
    {
        using var ms = new MemoryStream();
        stream.CopyTo(ms);
        lock (Faces) Faces[Key(familyName, bold, italic)] = ms.ToArray();
    }

    private static string Key(string family, bool bold, bool italic) => $"{family.ToLowerInvariant()}|{bold}|{italic}";

    internal static XFont Get(string? family, bool bold, bool italic, float size)
    {
        lock (Cache)
        {
            if (Cache.TryGetValue((family, bold, italic, size), out var font)) return font;
            if (GlobalFontSettings.FontResolver != FontResolver) GlobalFontSettings.FontResolver = FontResolver;
            var style = bold ? (italic ? XFontStyleEx.BoldItalic : XFontStyleEx.Bold) : (italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            return Cache[(family, bold, italic, size)] = new XFont(family ?? "DejaVu Sans", size, style, Unicode);
        }
    }

    private sealed class Resolver : IFontResolver
    {
        public FontResolverInfo? ResolveTypeface(string familyName, bool bold, bool italic)
        {
            lock (Faces)
            {
                if (Faces.ContainsKey(Key(familyName, bold, italic))) return new FontResolverInfo(Key(familyName, bold, italic));
                // A registered family without this style: simulate it from the regular face.
                if (Faces.ContainsKey(Key(familyName, false, false))) return new FontResolverInfo(Key(familyName, false, false), bold, italic);
            }
            return new FontResolverInfo("DejaVuSans" + (bold ? (italic ? "-BoldOblique" : "-Bold") : (italic ? "-Oblique" : "")));
        }

        public byte[]? GetFont(string faceName)
        {
            lock (Faces) if (Faces.TryGetValue(faceName, out var bytes)) return bytes;
            return File.ReadAllBytes(DejaVuDir + faceName + ".ttf");
        }
    }
}
