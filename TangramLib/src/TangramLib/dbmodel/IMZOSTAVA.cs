/*
 * A fixed-width record kept as public nullable fields, with column widths in trailing comments.
 * Normalize cuts over-long text fields to those widths before the record is used further.
 */
namespace TangramLib.dbmodel;

public class IMZOSTAVA : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    public string? xh;        // C(16)
    /// <summary>
    /// xn is an int? with an N(4) note, but nothing here bounds it, so 12345 would stay as set.
    /// </summary>
    public int? xn;        // N(4)
    public string? druh;        // C(6)
    public string? poznamka;        // C(60)
    public decimal? suma;        // N(13,2)
    public DateOnly? datum;        // D(8)
    public DateOnly? d_vyrad;        // D(8)
    public string? str;        // C(16)
    public string? zam;        // C(10)
    public string? miesto;        // C(12)
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)

    /// <summary>
    /// Only the nine text fields are cut. xc, xn, suma, both dates and both timestamps pass through
    /// unchanged, and null or short strings are kept as they are.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        if (druh != null && druh.Length > 6) druh = druh.Substring(0, 6);
        if (poznamka != null && poznamka.Length > 60) poznamka = poznamka.Substring(0, 60);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (zam != null && zam.Length > 10) zam = zam.Substring(0, 10);
        if (miesto != null && miesto.Length > 12) miesto = miesto.Substring(0, 12);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
