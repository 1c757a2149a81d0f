// Stand-in for TerraFluent.Pdf.Reporting written from its callers, handing the drawing to PDFsharp.
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using TerraFluent.Pdf.Reporting.Helpers;

namespace TerraFluent.Pdf.Reporting.Core;

public sealed class TextDescriptor
{
    private readonly TextBox text;
    internal TextDescriptor(TextBox text) => this.text = text;
    public TextSpanDescriptor Span(string text) => this.text.Add(0, text);
    public TextSpanDescriptor CurrentPageNumber() => text.Add(1, "");
    public TextSpanDescriptor TotalPages() => text.Add(2, "");
}

/// <summary>Style of one span (or of a whole text); unset values come from the text, then the page default.</summary>
public sealed class TextSpanDescriptor
{
    internal int Kind; // 0 text, 1 current page number, 2 total pages
    internal string Text = "";
    internal bool? IsBold, IsItalic;
    internal float? Size;
    internal Color? Color;
    public TextSpanDescriptor Bold() { IsBold = true; return this; }
    public TextSpanDescriptor Italic() { IsItalic = true; return this; }
    public TextSpanDescriptor FontSize(float size) { Size = size; return this; }
    public TextSpanDescriptor FontColor(Color color) { Color = color; return this; }
}

/// <summary>Spans wrapped into lines at word boundaries (and at "\n"); over-long words break by character.</summary>
internal sealed partial class TextBox : Box
{
    internal readonly TextSpanDescriptor Style = new();
    private readonly List<TextSpanDescriptor> spans = new();
    private (float, int, int) key;
    private List<Line>? lines;

    private sealed class Line { public readonly List<(string S, XFont F, XBrush B, float W)> Runs = new(); public float W, H, A; }

    [GeneratedRegex(@"\S+\s*|\s+")] private static partial Regex Words();

    internal TextSpanDescriptor Add(int kind, string text)
    {
        var s = new TextSpanDescriptor { Kind = kind, Text = text };
        spans.Add(s);
        return s;
    }

    private XFont Font(Ctx c, TextSpanDescriptor s) => FontFamily.Get(c.Style.Family,
        s.IsBold ?? Style.IsBold ?? false, s.IsItalic ?? Style.IsItalic ?? false, s.Size ?? Style.Size ?? c.Style.Size ?? 10);

    private static float Measure(Ctx c, string s, XFont f) => s.Length == 0 ? 0 : (float)c.G.MeasureString(s, f).Width;

    private List<Line> Lay(Ctx c, float w)
    {
        if (lines != null && key == (w, c.Page, c.Total)) return lines;
        var result = new List<Line> { new() };
        void Append(string s, XFont f, XBrush b)
        {
            var l = result[^1];
            var wd = Measure(c, s, f);
            if (l.Runs.Count > 0 && l.Runs[^1].F == f && l.Runs[^1].B == b) l.Runs[^1] = (l.Runs[^1].S + s, f, b, l.Runs[^1].W + wd);
            else l.Runs.Add((s, f, b, wd));
            l.W += wd;
            l.H = Math.Max(l.H, (float)f.GetHeight());
            l.A = Math.Max(l.A, (float)(f.Metrics.Ascent * f.Size / f.Metrics.UnitsPerEm));
        }
        void TrimEnd()
        {
            var l = result[^1];
            if (l.Runs.Count == 0) return;
            var (s, f, b, wd) = l.Runs[^1];
            var t = s.TrimEnd();
            var tw = Measure(c, t, f);
            l.Runs[^1] = (t, f, b, tw);
            l.W += tw - wd;
        }
        void NewLine() { TrimEnd(); result.Add(new Line()); }

        foreach (var s in spans)
        {
            var f = Font(c, s);
            XBrush brush = (s.Color ?? Style.Color ?? Color.Black).Brush;
            var n = s.Kind == 1 ? c.Page : c.Total;
            var text = s.Kind == 0 ? s.Text : n > 0 ? n.ToString() : "99"; // "99": width placeholder before the count is known
            var parts = text.Replace("\r", "").Split('\n');
            for (int p = 0; p < parts.Length; p++)
            {
                if (p > 0) NewLine();
                foreach (Match m in Words().Matches(parts[p]))
                {
                    var tok = m.Value;
                    if (result[^1].Runs.Count > 0 && result[^1].W + Measure(c, tok.TrimEnd(), f) > w + Eps)
                    {
                        NewLine();
                        tok = tok.TrimStart();
                        if (tok.Length == 0) continue;
                    }
                    while (tok.Length > 1 && result[^1].Runs.Count == 0 && Measure(c, tok.TrimEnd(), f) > w + Eps)
                    {
                        int k = tok.Length - 1;
                        while (k > 1 && Measure(c, tok[..k], f) > w + Eps) k--;
                        Append(tok[..k], f, brush);
                        NewLine();
                        tok = tok[k..];
                    }
                    Append(tok, f, brush);
                }
            }
        }
        TrimEnd();
        var baseFont = Font(c, Style);
        foreach (var l in result.Where(l => l.H == 0))
        {
            l.H = (float)baseFont.GetHeight();
            l.A = (float)(baseFont.Metrics.Ascent * baseFont.Size / baseFont.Metrics.UnitsPerEm);
        }
        key = (w, c.Page, c.Total);
        return lines = result;
    }

    public override float Height(Ctx c, float w) => Lay(c, w).Sum(l => l.H);
    public override float Width(Ctx c, float w) => Math.Min(w, Lay(c, w).Max(l => l.W) + Eps);

    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        foreach (var l in Lay(c, w))
        {
            var lx = x + (w - l.W) * c.HAlign / 2;
            foreach (var r in l.Runs)
            {
                if (r.S.Length > 0) c.G.DrawString(r.S, r.F, r.B, lx, y + l.A);
                lx += r.W;
            }
            y += l.H;
        }
    }
}
