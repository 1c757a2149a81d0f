/*
 * Holds a record whose Normalize cuts each string field to a fixed length in place, leaving datum,
 * xc and the timestamps unchanged.
 */
namespace TangramLib.dbmodel;

public class FO_ANKETAR : IDTO
{
    public string? xx;
    public string? xh;
    public string? odpoved;
    public string? osc;
    public DateOnly? datum;
    public string? poznamka;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 20) xh = xh.Substring(0, 20);
        // odpoved keeps at most 1 character, so a 3-character odpoved keeps only its first. xh,
        // trimmed just above, keeps at most 20.
        if (odpoved != null && odpoved.Length > 1) odpoved = odpoved.Substring(0, 1);
        if (osc != null && osc.Length > 8) osc = osc.Substring(0, 8);
        if (poznamka != null && poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
