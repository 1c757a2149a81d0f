/*
 * Holds a record with a DateOnly datum. Normalize cuts its string fields in place; for example, a
 * 300-character popis keeps its first 250. datum, xc and the timestamps are untouched.
 */
namespace TangramLib.dbmodel;

public class FO_MENUH : IDTO
{
    public string? xx;
    public DateOnly? datum;
    public string? druhvydaja;
    public string? popis;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (druhvydaja != null && druhvydaja.Length > 6) druhvydaja = druhvydaja.Substring(0, 6);
        if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
