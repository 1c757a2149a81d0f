/*
 * Holds a record with xh, xn and miesto fields. Normalize trims its string fields in place, xh to
 * 6 and miesto to 10 characters, while xc, xn and the timestamps stay unchanged. Each cut is
 * independent, so the order of the lines does not matter.
 */
namespace TangramLib.dbmodel;

public class FO_SKUPINAM : IDTO
{
    public int? xc;
    public string? xh;
    public DateTime? xid;
    public string? xio;
    public int? xn;
    public DateTime? xud;
    public string? xuo;
    public string? xx;
    public string? miesto;

    public void Normalize()
    {
        if (xh != null && xh.Length > 6) xh = xh.Substring(0, 6);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (miesto != null && miesto.Length > 10) miesto = miesto.Substring(0, 10);
    }
}
