// Stand-in for TerraFluent.Pdf.Reporting written from its callers, handing the drawing to PDFsharp.
namespace TerraFluent.Pdf.Reporting.Core;

public sealed class RowDescriptor
{
    internal readonly RowBox Box = new();
    public void Spacing(float value) => Box.Gap = value;
    /// <summary>Shares the width left by the constant and auto items, by weight.</summary>
    public Container RelativeItem(float weight = 1) => Box.Add(0, weight);
    public Container ConstantItem(float width) => Box.Add(1, width);
    /// <summary>As wide as its content.</summary>
    public Container AutoItem() => Box.Add(2, 0);
}

/// <summary>Items side by side, all as tall as the tallest. Not split across pages.</summary>
internal sealed class RowBox : Box
{
    public float Gap;
    private readonly List<(int Kind, float V, Container C)> items = new();

    internal Container Add(int kind, float v) { var c = new Container(); items.Add((kind, v, c)); return c; }

    /// <summary>Widths of the items; natural = relative items get what their content needs.</summary>
    private float[] Widths(Ctx c, float w, bool natural = false)
    {
        var ws = new float[items.Count];
        float used = Gap * Math.Max(0, items.Count - 1), weights = 0, need = 0;
        for (int i = 0; i < items.Count; i++)
            if (items[i].Kind == 1) used += ws[i] = items[i].V;
        var rest = w - used;
        for (int i = 0; i < items.Count; i++)
            if (items[i].Kind == 2) used += ws[i] = items[i].C.Box.Width(c, Math.Max(0, rest));
        for (int i = 0; i < items.Count; i++)
            if (items[i].Kind == 0 && items[i].V > 0)
            {
                weights += items[i].V;
                if (natural) need = Math.Max(need, items[i].C.Box.Width(c, Math.Max(0, w - used)) / items[i].V);
            }
        var left = natural ? Math.Min(need * weights, Math.Max(0, w - used)) : Math.Max(0, w - used);
        for (int i = 0; i < items.Count; i++)
            if (items[i].Kind == 0) ws[i] = weights > 0 ? left * items[i].V / weights : 0;
        return ws;
    }

    public override float Width(Ctx c, float w) =>
        Math.Min(w, Widths(c, w, true).Sum() + Gap * Math.Max(0, items.Count - 1));

    public override float Height(Ctx c, float w)
    {
        var ws = Widths(c, w);
        return items.Select((it, i) => it.C.Box.Height(c, ws[i])).DefaultIfEmpty(0).Max();
    }

    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        var ws = Widths(c, w);
        for (int i = 0; i < items.Count; i++)
        {
            items[i].C.Box.Draw(c, x, y, ws[i], h);
            x += ws[i] + Gap;
        }
    }
}

public sealed class ColumnDescriptor
{
    internal readonly ColumnBox Box = new();
    public void Spacing(float value) => Box.Gap = value;
    public Container Item() { var c = new Container(); Box.Items.Add(c); return c; }
}

/// <summary>Items stacked; splits between items (or inside a splittable item) and at page breaks.</summary>
internal sealed class ColumnBox : Box
{
    public float Gap;
    public List<Container> Items = new();

    private IEnumerable<Box> Shown => Items.Select(i => i.Box).Where(b => b is not Break);

    public override float Width(Ctx c, float w) => Shown.Select(b => b.Width(c, w)).DefaultIfEmpty(0).Max();
    public override float Height(Ctx c, float w) =>
        Shown.Sum(b => b.Height(c, w)) + Gap * Math.Max(0, Shown.Count() - 1);

    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        foreach (var b in Shown)
        {
            var bh = b.Height(c, w);
            b.Draw(c, x, y, w, bh);
            y += bh + Gap;
        }
    }

    public override (Box? Head, Box? Tail) Split(Ctx c, float w, float avail, bool top)
    {
        var head = new List<Container>();
        float used = 0;
        for (int i = 0; i < Items.Count; i++)
        {
            var b = Items[i].Box;
            var after = Items.Skip(i + 1).ToList();
            if (b is Break)
            {
                if (head.Count == 0 && top) continue; // nothing on this page yet: no empty page
                return (Part(head) ?? Empty.I, Part(after));
            }
            var gap = head.Count > 0 ? Gap : 0;
            var bh = b.Height(c, w);
            if (used + gap + bh <= avail + Eps) { head.Add(Items[i]); used += gap + bh; continue; }
            var (a, r) = b.Split(c, w, avail - used - gap, top && head.Count == 0);
            if (a != null) head.Add(new Container { Child = a });
            if (r != null) after.Insert(0, new Container { Child = r });
            return (Part(head), Part(after));
        }
        return (Part(head) ?? Empty.I, null);
    }

    private Box? Part(List<Container> items) => items.Count == 0 ? null : new ColumnBox { Gap = Gap, Items = items };
}

public sealed class TableDescriptor
{
    internal readonly TableBox Box = new(new TableBox.Def(), 0, 0);
    public void ColumnsDefinition(Action<TableColumnsDescriptor> build) => build(new TableColumnsDescriptor(Box.D.Columns));
    /// <summary>A header row, repeated on every page the table spans.</summary>
    public void HeaderRow(Action<TableRowDescriptor> build) => build(new TableRowDescriptor(Box.D, Box.D.Header));
    public void Row(Action<TableRowDescriptor> build) { build(new TableRowDescriptor(Box.D, Box.D.Body)); Box.To = Box.D.Body.Rows; }
}

public sealed class TableColumnsDescriptor
{
    private readonly List<(bool Relative, float V)> cols;
    internal TableColumnsDescriptor(List<(bool, float)> cols) => this.cols = cols;
    public void ConstantColumn(float width) => cols.Add((false, width));
    public void RelativeColumn(float weight = 1) => cols.Add((true, weight));
}

public sealed class TableRowDescriptor
{
    private readonly TableBox.Def def;
    private readonly TableBox.Section sec;
    private readonly int row;
    private int col;

    internal TableRowDescriptor(TableBox.Def def, TableBox.Section sec)
    {
        (this.def, this.sec, row) = (def, sec, sec.Rows++);
        if (sec.Busy.Length < def.Columns.Count) Array.Resize(ref sec.Busy, def.Columns.Count);
    }

    /// <summary>The next free cell of this row (cells spanning down from rows above are skipped).</summary>
    public Container Cell(int colSpan = 1, int rowSpan = 1)
    {
        while (col < sec.Busy.Length && sec.Busy[col] > row) col++;
        colSpan = Math.Max(1, Math.Min(colSpan, def.Columns.Count - col));
        rowSpan = Math.Max(1, rowSpan);
        var cell = new TableBox.Cell(row, col, colSpan, rowSpan, new Container());
        for (int k = col; k < col + colSpan && k < sec.Busy.Length; k++) sec.Busy[k] = row + rowSpan;
        col += colSpan;
        sec.Cells.Add(cell);
        return cell.C;
    }
}

/// <summary>Body rows From..To of a table; each part drawn repeats the header rows. Splits between row groups joined by row spans.</summary>
internal sealed class TableBox(TableBox.Def d, int from, int to) : Box
{
    internal sealed record Cell(int Row, int Col, int ColSpan, int RowSpan, Container C);
    internal sealed class Section { public readonly List<Cell> Cells = new(); public int Rows; public int[] Busy = []; }
    internal sealed class Def
    {
        public readonly List<(bool Relative, float V)> Columns = new();
        public readonly Section Header = new(), Body = new();
    }

    internal readonly Def D = d;
    internal int To = to;

    private float[] ColumnX(float w)
    {
        var cols = D.Columns;
        float fixedW = cols.Where(c => !c.Relative).Sum(c => c.V), weights = cols.Where(c => c.Relative).Sum(c => c.V);
        var xs = new float[cols.Count + 1];
        for (int i = 0; i < cols.Count; i++)
            xs[i + 1] = xs[i] + (cols[i].Relative ? (weights > 0 ? Math.Max(0, w - fixedW) * cols[i].V / weights : 0) : cols[i].V);
        return xs;
    }

    private static IEnumerable<Cell> In(Section s, int a, int b) => s.Cells.Where(c => c.Row >= a && c.Row < b);

    /// <summary>Heights of rows a..b: each row fits its single-row cells, the last row of a span grows to fit the spanning cell.</summary>
    private static float[] RowHeights(Ctx c, Section s, int a, int b, float[] xs)
    {
        var hs = new float[b - a];
        foreach (var cell in In(s, a, b).OrderBy(x => x.RowSpan))
        {
            var last = Math.Min(b, cell.Row + cell.RowSpan) - 1;
            var need = cell.C.Box.Height(c, xs[cell.Col + cell.ColSpan] - xs[cell.Col]);
            for (int r = cell.Row; r < last; r++) need -= hs[r - a];
            hs[last - a] = Math.Max(hs[last - a], need);
        }
        return hs;
    }

    private int GroupEnd(int r)
    {
        int end = r + 1;
        for (int k = r; k < end; k++)
            foreach (var cell in D.Body.Cells.Where(x => x.Row == k)) end = Math.Max(end, Math.Min(To, k + cell.RowSpan));
        return end;
    }

    public override float Height(Ctx c, float w)
    {
        var xs = ColumnX(w);
        return RowHeights(c, D.Header, 0, D.Header.Rows, xs).Sum() + RowHeights(c, D.Body, from, To, xs).Sum();
    }

    public override (Box? Head, Box? Tail) Split(Ctx c, float w, float avail, bool top)
    {
        var xs = ColumnX(w);
        var hs = RowHeights(c, D.Body, from, To, xs);
        float used = RowHeights(c, D.Header, 0, D.Header.Rows, xs).Sum();
        int k = from;
        while (k < To)
        {
            int e = GroupEnd(k);
            var gh = hs[(k - from)..(e - from)].Sum();
            if (used + gh > avail + Eps) break;
            used += gh;
            k = e;
        }
        if (k == To) return (this, null);
        if (k == from)
        {
            if (!top) return (null, this);
            k = GroupEnd(from); // taller than a page: placed anyway, cut at the page end
        }
        return (new TableBox(D, from, k), k < To ? new TableBox(D, k, To) : null);
    }

    public override void Draw(Ctx c, float x, float y, float w, float h)
    {
        var xs = ColumnX(w);
        y = DrawSection(c, D.Header, 0, D.Header.Rows, xs, x, y);
        DrawSection(c, D.Body, from, To, xs, x, y);
    }

    private static float DrawSection(Ctx c, Section s, int a, int b, float[] xs, float x, float y)
    {
        var hs = RowHeights(c, s, a, b, xs);
        var ys = new float[hs.Length + 1];
        for (int i = 0; i < hs.Length; i++) ys[i + 1] = ys[i] + hs[i];
        foreach (var cell in In(s, a, b))
        {
            int r0 = cell.Row - a, r1 = Math.Min(b, cell.Row + cell.RowSpan) - a;
            cell.C.Box.Draw(c, x + xs[cell.Col], y + ys[r0], xs[cell.Col + cell.ColSpan] - xs[cell.Col], ys[r1] - ys[r0]);
        }
        return y + ys[^1];
    }
}
