// Stand-in for TerraFluent.Pdf.Reporting written from its callers, handing the drawing to PDFsharp.
using PdfSharp.Drawing;
using TerraFluent.Pdf.Reporting.Helpers;

namespace TerraFluent.Pdf.Reporting.Core;

/// <summary>A slot for one element. Decorating calls return the inner slot; content calls fill this one.</summary>
public class Container
{
    internal Box? Child;
    internal Box Box => Child ?? Empty.I;
    internal T Set<T>(T box) where T : Box { Child = box; return box; }
    private Container Wrap(Deco d) => Set(d).Inner;

    public Container Padding(float v) => Wrap(new Inset(v, v, v, v));
    public Container PaddingHorizontal(float v) => Wrap(new Inset(v, 0, v, 0));
    public Container Margin(float v) => Wrap(new Inset(v, v, v, v));
    public Container MarginTop(float v) => Wrap(new Inset(0, v, 0, 0));
    public Container Background(Color color) => Wrap(new Fill(color));
    public Container Border(float v) => Wrap(new Lines(v, v, v, v));
    public Container BorderTop(float v) => Wrap(new Lines(0, v, 0, 0));
    public Container BorderLeft(float v) => Wrap(new Lines(v, 0, 0, 0));
    public Container BorderRight(float v) => Wrap(new Lines(0, 0, v, 0));
    public Container BorderBottom(float v) => Wrap(new Lines(0, 0, 0, v));
    public Container AlignLeft() => Wrap(new Align(0, -1));
    public Container AlignCenter() => Wrap(new Align(1, -1));
    public Container AlignRight() => Wrap(new Align(2, -1));
    public Container AlignMiddle() => Wrap(new Align(-1, 1));

    public TextSpanDescriptor Text(string text) => Set(new TextBox()).Add(0, text);

    /// <summary>Text made of spans; the returned style applies to all of them.</summary>
    public TextSpanDescriptor Text(Action<TextDescriptor> build)
    {
        var t = Set(new TextBox());
        build(new TextDescriptor(t));
        return t.Style;
    }

    public void Row(Action<RowDescriptor> build) { var r = new RowDescriptor(); build(r); Set(r.Box); }
    public void Column(Action<ColumnDescriptor> build) { var c = new ColumnDescriptor(); build(c); Set(c.Box); }
    public void Table(Action<TableDescriptor> build) { var t = new TableDescriptor(); build(t); Set(t.Box); }
    public void PageBreak() => Set(new Break());
}

/// <summary>Wraps one child, insetting it by Pad; splits by splitting the child.</summary>
internal abstract class Deco : Box
{
    public Container Inner = new();
    protected Box C => Inner.Box;
    protected virtual (float L, float T, float R, float B) Pad => default;

    public override float Height(Ctx c, float w) { var p = Pad; return C.Height(c, w - p.L - p.R) + p.T + p.B; }
    public override float Width(Ctx c, float w) { var p = Pad; return C.Width(c, w - p.L - p.R) + p.L + p.R; }
    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        var p = Pad;
        C.Draw(c, x + p.L, y + p.T, w - p.L - p.R, h - p.T - p.B);
    }
    public override (Box? Head, Box? Tail) Split(Ctx c, float w, float avail, bool top)
    {
        var p = Pad;
        var (a, b) = C.Split(c, w - p.L - p.R, avail - p.T - p.B, top);
        return (a == null ? null : With(a), b == null ? null : With(b));
    }
    private Deco With(Box child)
    {
        var d = (Deco)MemberwiseClone();
        d.Inner = new Container { Child = child };
        return d;
    }
}

/// <summary>Padding and margin: both inset the child.</summary>
internal sealed class Inset(float l, float t, float r, float b) : Deco
{
    protected override (float L, float T, float R, float B) Pad => (l, t, r, b);
}

internal sealed class Fill(Color color) : Deco
{
    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        c.G.DrawRectangle(color.Brush, x, y, w, h);
        base.Draw(c, x, y, w, h);
    }
}

/// <summary>Border lines on the box edges, drawn over the child; they take no space.</summary>
internal sealed class Lines(float l, float t, float r, float b) : Deco
{
    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        base.Draw(c, x, y, w, h);
        void Line(float v, float x1, float y1, float x2, float y2)
        {
            if (v > 0) c.G.DrawLine(new XPen(XColors.Black, v), x1, y1, x2, y2);
        }
        Line(t, x, y, x + w, y);
        Line(b, x, y + h, x + w, y + h);
        Line(l, x, y, x, y + h);
        Line(r, x + w, y, x + w, y + h);
    }
}

/// <summary>h: 0 left, 1 centre, 2 right (-1 none); v: 1 middle (-1 none). The child keeps its natural size.</summary>
internal sealed class Align(int h, int v) : Deco
{
    private float ChildW(Ctx c, float w) => h < 0 ? w : Math.Min(w, C.Width(c, w));
    public override float Height(Ctx c, float w) => C.Height(c, ChildW(c, w));
    public override void Draw(Ctx c, float x, float y, float w, float hh)
    {
        float cw = ChildW(c, w), ch = v < 0 ? hh : Math.Min(hh, C.Height(c, cw));
        var old = c.HAlign;
        if (h >= 0) c.HAlign = h;
        C.Draw(c, x + (h < 0 ? 0 : (w - cw) * h / 2), y + (v < 0 ? 0 : (hh - ch) * v / 2), cw, ch);
        c.HAlign = old;
    }
}
