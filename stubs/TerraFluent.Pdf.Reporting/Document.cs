// Stand-in for TerraFluent.Pdf.Reporting written from its callers, handing the drawing to PDFsharp.
using PdfSharp.Drawing;
using TerraFluent.Pdf.Reporting.Helpers;

namespace TerraFluent.Pdf.Reporting.Core;

/// <summary>A document built from page definitions; laid out and drawn by PublishPdf.</summary>
public sealed class PdfDocument
{
    private readonly List<PageDescriptor> pages = new();

    public static PdfDocument Create(Action<DocumentDescriptor> build)
    {
        var doc = new PdfDocument();
        build(new DocumentDescriptor(doc.pages));
        return doc;
    }

    public void PublishPdf(string path) => File.WriteAllBytes(path, PublishPdf());

    public byte[] PublishPdf()
    {
        // Pass 1: split each page definition's content into pages (measuring only).
        var ctx = new Ctx { G = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards) };
        var plan = new List<(PageDescriptor P, Box Body, float W, float HeaderH, float BodyH, float FooterH)>();
        foreach (var p in pages)
        {
            ctx.Style = p.Style;
            float w = p.Dim.Width - p.Left - p.Right;
            float hh = p.HeaderC.Box.Height(ctx, w), fh = p.FooterC.Box.Height(ctx, w);
            float bh = p.Dim.Height - p.Top - p.Bottom - hh - fh;
            Box? rest = p.ContentC.Box;
            do
            {
                ctx.Page = plan.Count + 1;
                var (head, next) = rest.Split(ctx, w, bh, true);
                plan.Add((p, head ?? Empty.I, w, hh, bh, fh));
                rest = next;
            } while (rest != null);
        }

        // Pass 2: draw, now that the total page count is known.
        using var pdf = new PdfSharp.Pdf.PdfDocument();
        ctx.Total = plan.Count;
        for (int i = 0; i < plan.Count; i++)
        {
            var (p, body, w, hh, bh, fh) = plan[i];
            var page = pdf.AddPage();
            page.Width = XUnit.FromPoint(p.Dim.Width);
            page.Height = XUnit.FromPoint(p.Dim.Height);
            using var g = XGraphics.FromPdfPage(page);
            ctx.G = g; ctx.Page = i + 1; ctx.Style = p.Style;
            if (p.Bg != null) g.DrawRectangle(p.Bg.Brush, 0, 0, p.Dim.Width, p.Dim.Height);
            p.HeaderC.Box.Draw(ctx, p.Left, p.Top, w, hh);
            var state = g.Save();
            g.IntersectClip(new XRect(p.Left, p.Top + hh, w, bh)); // an item taller than the page is cut here
            body.Draw(ctx, p.Left, p.Top + hh, w, bh);
            g.Restore(state);
            p.FooterC.Box.Draw(ctx, p.Left, p.Dim.Height - p.Bottom - fh, w, fh);
        }
        using var ms = new MemoryStream();
        pdf.Save(ms);
        return ms.ToArray();
    }
}

public sealed class DocumentDescriptor
{
    private readonly List<PageDescriptor> pages;
    internal DocumentDescriptor(List<PageDescriptor> pages) => this.pages = pages;

    public void Page(Action<PageDescriptor> build)
    {
        var p = new PageDescriptor();
        build(p);
        pages.Add(p);
    }
}

/// <summary>One page definition: size, margins, colour, default text style, header/content/footer.</summary>
public sealed class PageDescriptor
{
    internal PageSize Dim = PageSize.A4;
    internal float Left, Top, Right, Bottom;
    internal Color? Bg;
    internal TextStyle Style = new();
    internal readonly Container HeaderC = new(), ContentC = new(), FooterC = new();

    private static float Pt(float v, Unit unit) => unit == Unit.Centimetre ? v * 72f / 2.54f : v;

    public void Size(PageSize size) => Dim = size;
    public void Margin(float value, Unit unit = Unit.Point) { MarginVertical(value, unit); MarginHorizontal(value, unit); }
    public void MarginVertical(float value, Unit unit = Unit.Point) => Top = Bottom = Pt(value, unit);
    public void MarginHorizontal(float value, Unit unit = Unit.Point) => Left = Right = Pt(value, unit);
    public void PageColor(Color color) => Bg = color;
    public void DefaultTextStyle(Func<TextStyle, TextStyle> style) => Style = style(new TextStyle());
    public Container Header() => HeaderC;
    public Container Content() => ContentC;
    public Container Footer() => FooterC;
}

public sealed class TextStyle
{
    internal string? Family;
    internal float? Size;
    public TextStyle FontFamily(string family) { Family = family; return this; }
    public TextStyle FontSize(float size) { Size = size; return this; }
}

/// <summary>Layout state: the graphics used to measure/draw, page numbers, default style, text alignment.</summary>
internal sealed class Ctx
{
    public XGraphics G = null!;
    public TextStyle Style = new();
    public int Page, Total;
    public float HAlign; // 0 left, 1 centre, 2 right: how text lines sit in their box
}

/// <summary>A laid-out element. Widths/heights in points; Split cuts it for pagination.</summary>
internal abstract class Box
{
    public const float Eps = 0.01f;
    public abstract float Height(Ctx c, float w);
    /// <summary>Natural width when given at most w.</summary>
    public virtual float Width(Ctx c, float w) => w;
    public abstract void Draw(Ctx c, float x, float y, float w, float h);
    /// <summary>The part that fits into avail and the rest; top = nothing is on the page yet, so it must place something.</summary>
    public virtual (Box? Head, Box? Tail) Split(Ctx c, float w, float avail, bool top) =>
        top || Height(c, w) <= avail + Eps ? (this, null) : (null, this);
}

internal sealed class Empty : Box
{
    public static readonly Empty I = new();
    public override float Height(Ctx c, float w) => 0;
    public override float Width(Ctx c, float w) => 0;
    public override void Draw(Ctx c, float x, float y, float w, float h) { }
}

internal sealed class Break : Box
{
    public override float Height(Ctx c, float w) => 0;
    public override float Width(Ctx c, float w) => 0;
    public override void Draw(Ctx c, float x, float y, float w, float h) { }
}
