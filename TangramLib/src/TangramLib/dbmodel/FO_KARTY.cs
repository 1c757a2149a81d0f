/*
 * Holds a record of string fields plus xc and timestamps. Normalize cuts each string field to its
 * cap in place; for example, popis is capped at 90 characters, so a 100-character popis loses its
 * last 10.
 */
namespace TangramLib.dbmodel;

public class FO_KARTY : IDTO
{
    public string? xx;
    public string? evid;
    public string? osc;
    public string? popis;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 20) xx = xx.Substring(0, 20);
        if (evid != null && evid.Length > 20) evid = evid.Substring(0, 20);
        if (osc != null && osc.Length > 8) osc = osc.Substring(0, 8);
        if (popis != null && popis.Length > 90) popis = popis.Substring(0, 90);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
