/*
 * A fixed-width record of a code, a date and two N(16,6) decimals, plus audit fields. Normalize
 * cuts only the four text fields to their widths.
 */
namespace TangramLib.dbmodel;

public class KURZLIST : IDTO
{
    public string? xx;        // C(11)
    public int? xc;
    public string? kod;        // C(3)
    public DateOnly? datum;        // D(8)
    public decimal? kurzz;        // N(16,6)
    /// <summary>
    /// menj has no width note and is not checked.
    /// </summary>
    public int? menj;
    /// <summary>
    /// kurz and kurzz are not rounded to 6 decimals here.
    /// </summary>
    public decimal? kurz;        // N(16,6)
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)

    public void Normalize()
    {
        if (xx != null && xx.Length > 11) xx = xx.Substring(0, 11);
        if (kod != null && kod.Length > 3) kod = kod.Substring(0, 3);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
