/*
 * A fixed-width record with audit fields, xh/xn, codes, a quantity, a bool flag and two dates.
 * Normalize cuts its ten text fields to their C(n) widths by keeping the leading characters.
 * Dates, the quantity and f_dl are left as set.
 */
namespace TangramLib.dbmodel;

public class OBPS : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)
    public string? xh;        // C(16)
    public int? xn;        // N(4)
    public string? obphxx;        // C(16)
    public string? kod;        // C(20)
    public decimal? mn;        // N(15,3)
    public string? popis;        // C(60)
    /// <summary>
    /// f_dl is a non-nullable bool that reads false unless set.
    /// </summary>
    public bool f_dl;
    public string? miesto;        // C(16)
    public string? sarza;        // C(20)
    public DateOnly? d_spotreba;        // D(8)
    public DateOnly? d_vyroba;        // D(8)
    /// <summary>
    /// sscc is cut to 18 characters. A 20-character value loses its last 2.
    /// </summary>
    public string? sscc;        // C(18)

    /// <summary>
    /// Null fields and strings at or under their width are left unchanged, and a repeated call
    /// changes nothing.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        if (obphxx != null && obphxx.Length > 16) obphxx = obphxx.Substring(0, 16);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        if (miesto != null && miesto.Length > 16) miesto = miesto.Substring(0, 16);
        if (sarza != null && sarza.Length > 20) sarza = sarza.Substring(0, 20);
        if (sscc != null && sscc.Length > 18) sscc = sscc.Substring(0, 18);
    }
}
